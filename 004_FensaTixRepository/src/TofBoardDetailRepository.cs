/*
 * Keeps one board detail record per component in the central server control database, matching
 * rows by ComponentId rather than Id. Upsert performs the lookup and hands off to the private
 * Create, which adds the row, or to the private Update, which copies the incoming values onto the
 * row already tracked. All three use the one context made in the constructor.
 */
using System;
using FensaTix.Database.CentralServerControl;
using System.Linq;

namespace FensaTix.Repository
{
    public class TofBoardDetailRepository
    {
        private readonly CentralServerControlContext db;

        public TofBoardDetailRepository()
        {
            db = new CentralServerControlContext();
        }

        private void Create(TofBoardDetail entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.TofBoardDetail.Add(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        private void Update(TofBoardDetail existingEntity, TofBoardDetail newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // Copying the stored Id first stops SetValues, which copies the key too, from changing
            // the primary key of the tracked row.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }

        public void Upsert(TofBoardDetail newEntity)
        {
            var entityObj = db.TofBoardDetail.FirstOrDefault(x => x.ComponentId == newEntity.ComponentId);
            if (entityObj == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(entityObj, newEntity);
            }
        }

        public TofBoardDetail GetOne(Guid componentId)
        {
            return db.TofBoardDetail.Where(w => w.ComponentId == componentId).FirstOrDefault();
        }
    }
}
