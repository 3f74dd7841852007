/*
 * Stores _4gdetails records in one shared CentralServerControlContext and treats ComponentId as
 * each record's identity. Upsert looks up a row by ComponentId and either inserts the argument
 * with a fresh Guid Id or copies its values onto the tracked row, keeping that row's Id. GetOne
 * reads by the same ComponentId.
 */
using FensaTix.Database.CentralServerControl;
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;

namespace FensaTix.Repository
{
    public class _4gDetailsRepository
    {
        private readonly CentralServerControlContext db;
        public _4gDetailsRepository()
        {
            db = new CentralServerControlContext();
        }
        private void Create(_4gdetails entity)
        {
            using IDbContextTransaction transaction = db.Database.BeginTransaction();
            // A new Guid is assigned on every insert and overwrites any Id the caller set, so
            // Upsert callers need not supply one.
            entity.Id = Guid.NewGuid();
            db._4gdetails.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        private void Update(_4gdetails existingEntity, _4gdetails newEntity)
        {
            using IDbContextTransaction transaction = db.Database.BeginTransaction();
            // Keeping the stored Id means the update never changes the tracked key.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }

        public void Upsert(_4gdetails newEntity)
        {
            // Lookup is by ComponentId, not Id; if several rows share a ComponentId, whichever is
            // returned first is the one updated.
            var existingEntity = db._4gdetails.FirstOrDefault(x => x.ComponentId == newEntity.ComponentId);
            if (existingEntity == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }
        }

        public _4gdetails GetOne(Guid componentId)
        {
            // Returns null when no record has this ComponentId.
            return db._4gdetails.Where(w => w.ComponentId == componentId).FirstOrDefault();
        }
    }
}
