/*
 * Adds, updates and removes DevicePlots rows through one context per repository instance, which
 * all its methods share. Single adds, range adds and range removals each save inside their own
 * transaction, so if SaveChanges throws, a whole range is rolled back together. Upsert and
 * BulkUpdate look rows up by Id and pass matches to the private Update, which copies the new
 * values onto the tracked row; Upsert sends unmatched rows to Create, and BulkUpdate skips them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
    public class DevicePlotsRepository
    {
        private readonly RetailCamControlPanelContext db;

        public DevicePlotsRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        /// <summary>
        /// Copying the stored Id onto newEntity keeps the key of the tracked row unchanged when
        /// SetValues copies the other properties across; the caller's object is modified as a side
        /// effect.
        /// </summary>
        private void Update(DevicePlots existingEntity, DevicePlots newEntity)
        {
            using var transaction = db.Database.BeginTransaction();

            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }

        public void Create(DevicePlots entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.DevicePlots.Add(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        public void CreateRange(List<DevicePlots> entity)
        {
            using var transaction = db.Database.BeginTransaction();

            db.DevicePlots.AddRange(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        /// <summary>
        /// Each item is looked up and saved one at a time, so if one throws, items earlier in the
        /// list stay saved. An item whose Id is not found is skipped.
        /// </summary>
        public void BulkUpdate(List<DevicePlots> entityList)
        {
            foreach (var entity in entityList)
            {
                DevicePlots existingEntity = db.DevicePlots.FirstOrDefault(x => entity.Id == x.Id);
                if (existingEntity == null)
                {
                    continue;
                }
                Update(existingEntity, entity);
            }
        }

        public void DeleteRange(List<DevicePlots> entity)
        {
            using var transaction = db.Database.BeginTransaction();

            db.DevicePlots.RemoveRange(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        public void Upsert(DevicePlots newEntity)
        {
            // The match is on Id, so an entity whose Id matches no stored row is inserted exactly
            // as given.
            DevicePlots existingEntity = db.DevicePlots.FirstOrDefault(x => x.Id == newEntity.Id);
            if (existingEntity is null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }
        }

        public List<DevicePlots> GetWhere(Expression<System.Func<DevicePlots, bool>> where)
        {
            return db.DevicePlots.Where(where).ToList();
        }
    }
}
