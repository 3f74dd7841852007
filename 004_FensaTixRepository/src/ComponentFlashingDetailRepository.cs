/*
 * Keeps flashing details for components in a context held for the repository's lifetime. Upsert
 * finds a record by ComponentId and either creates it or copies the new values over it, with each
 * write in its own transaction. GetOne reads by the same ComponentId and returns null when none
 * exists.
 */
using FensaTix.Database.CentralServerControl;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class ComponentFlashingDetailRepository
    {
        private readonly CentralServerControlContext db;

        public ComponentFlashingDetailRepository()
        {
            db = new CentralServerControlContext();
        }

        private void Create(ComponentFlashingDetail entity)
        {
            using var trans = db.Database.BeginTransaction();
            db.ComponentFlashingDetail.Add(entity);
            db.SaveChanges();
            trans.Commit();
        }
        private void Update(ComponentFlashingDetail existingEntity, ComponentFlashingDetail newEntity)
        {
            using var trans = db.Database.BeginTransaction();
            // Upsert matches on ComponentId, so the stored primary key Id is copied onto the new
            // object to keep SetValues from changing it.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            trans.Commit();
            db.SaveChanges();
        }

        public void Upsert(ComponentFlashingDetail newEntity)
        {
            var existing = db.ComponentFlashingDetail.FirstOrDefault(x => x.ComponentId == newEntity.ComponentId);
            if (existing == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existing, newEntity);
            }
        }

        public ComponentFlashingDetail GetOne(Guid componentId)
        {
            return db.ComponentFlashingDetail.Where(w => w.ComponentId == componentId).FirstOrDefault();
        }
    }
}
