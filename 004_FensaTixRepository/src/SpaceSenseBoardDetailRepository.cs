/*
 * Keeps SpaceSenseBoardDetail rows in the CentralServerControl database, matched by ComponentId,
 * through a context held for the life of the instance. Upsert inserts when no row has the incoming
 * ComponentId and otherwise copies the new values onto the first matching row.
 */
using FensaTix.Database.CentralServerControl;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class SpaceSenseBoardDetailRepository
    {

        private readonly CentralServerControlContext db;
        public SpaceSenseBoardDetailRepository()
        {
            db = new CentralServerControlContext();
        }
        private void Create(SpaceSenseBoardDetail entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.SpaceSenseBoardDetail.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        private void Update(SpaceSenseBoardDetail existingEntity,
                           SpaceSenseBoardDetail newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // The found row's Id replaces whatever Id the caller set, so matching is by
            // ComponentId alone.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();

        }
        public void Upsert(SpaceSenseBoardDetail newEntity)
        {
            // If several rows share the ComponentId, only the first one returned is updated.
            var existingEntity = db.SpaceSenseBoardDetail.FirstOrDefault(x => x.ComponentId == newEntity.ComponentId);

            if (existingEntity is null)
            {
                this.Create(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }
        }
        public SpaceSenseBoardDetail GetOne(Guid componentId)
        {
            // Returns null when no row has that ComponentId.
            return db.SpaceSenseBoardDetail.Where(w => w.ComponentId == componentId).FirstOrDefault();
        }
    }
}
