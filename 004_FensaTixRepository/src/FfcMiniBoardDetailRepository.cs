/*
 * Inserts or updates one FfcMiniBoardDetail row per ComponentId and reads it back, using a single
 * CentralServerControlContext created with the repository. Upsert looks for a row with the same
 * ComponentId. If there is none, it adds the new entity. Otherwise it copies the new values onto
 * the tracked row. Create and Update are private, so Upsert is the only way this class writes.
 */
using FensaTix.Database.CentralServerControl;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class FfcMiniBoardDetailRepository
    {
        private readonly CentralServerControlContext db;

        public FfcMiniBoardDetailRepository()
        {
            db = new CentralServerControlContext();
        }

        private void Create(FfcMiniBoardDetail entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.FfcMiniBoardDetail.Add(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        private void Update(FfcMiniBoardDetail existingEntity, FfcMiniBoardDetail newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // The existing Id is copied onto newEntity first so that SetValues leaves the tracked
            // row's Id as it was and changes only the other values.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }

        public void Upsert(FfcMiniBoardDetail newEntity)
        {
            // The match is on ComponentId, not Id, so a newEntity with any Id still updates the
            // row for its component.
            FfcMiniBoardDetail exist = db.FfcMiniBoardDetail.FirstOrDefault(x => x.ComponentId == newEntity.ComponentId);

            if (exist == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(exist, newEntity);
            }
        }

        public FfcMiniBoardDetail GetOne(Guid componentId)
        {
            // Returns null when no row has this ComponentId. Because the query is unordered, the
            // row picked among several matches is not fixed.
            var result = db.FfcMiniBoardDetail.Where(w => w.ComponentId == componentId).FirstOrDefault();
            return result;

        }
    }
}
