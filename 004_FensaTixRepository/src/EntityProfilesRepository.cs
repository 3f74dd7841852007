/*
 * Maintains the EntityProfiles table of a RetailCamControlPanelContext, which is created in the
 * constructor and reused for every call. It offers single and bulk inserts, bulk deletes, reads
 * and an upsert. Upsert identifies an existing row by ProfileKey rather than by Id, then copies
 * the incoming values onto it through the private Update.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class EntityProfilesRepository
    {
        private readonly RetailCamControlPanelContext db;
        public EntityProfilesRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        public void Create(EntityProfiles entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.EntityProfiles.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        public void BulkCreate(List<EntityProfiles> entities)
        {
            using var transaction = db.Database.BeginTransaction();
            // AddRange and a single SaveChanges write the whole list in one transaction, so if
            // saving fails, none of the rows is committed.
            db.EntityProfiles.AddRange(entities);
            db.SaveChanges();
            transaction.Commit();
        }

        public void BulkDelete(List<EntityProfiles> entities)
        {
            using var transaction = db.Database.BeginTransaction();
            db.EntityProfiles.RemoveRange(entities);
            db.SaveChanges();
            transaction.Commit();
        }

        private void Update(EntityProfiles existingEntity, EntityProfiles newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // Rows are matched by ProfileKey, so the incoming Id may differ. For example, a new
            // profile with Id 0 that matches a stored row with Id 7 gets Id 7 here, and SetValues
            // leaves the key unchanged.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }

        public List<EntityProfiles> GetAll()
        {
            return db.EntityProfiles.ToList();
        }

        public List<EntityProfiles> GetWhere(Expression<Func<EntityProfiles, bool>> where)
        {
            return db.EntityProfiles.Where(where).ToList();
        }

        public void Upsert(EntityProfiles newEntity)
        {
            var existingEntity = db.EntityProfiles.FirstOrDefault(x => x.ProfileKey == newEntity.ProfileKey);

            if (existingEntity == null)
            {
                this.Create(newEntity);
            }
            else
            {
                this.Update(existingEntity, newEntity);
            }
        }
    }
}
