/*
 * Keeps one base-board detail row per component. Upsert matches on ComponentId rather than Id: it
 * adds the row when none exists and otherwise copies the new values onto the stored one. GetOne
 * reads the row back by the same key. Both use one database context that is created with the
 * repository.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
namespace FensaTix.Repository
{
   using Database = FensaTix.Database.CentralServerControl;

   public class BaseBoardDetailRepository
    {
        private readonly Database.CentralServerControlContext db;

        public BaseBoardDetailRepository()
        {
            db = new Database.CentralServerControlContext();
        }

        #region Private Methods

        private void Create(Database.BaseBoardDetail entity)
        {
            using var tran = db.Database.BeginTransaction();
            db.BaseBoardDetail.Add(entity);
            db.SaveChanges();
            tran.Commit();
        }

        private void Update(Database.BaseBoardDetail existingEntity, Database.BaseBoardDetail newEntity)
        {
            using var tran = db.Database.BeginTransaction();
            // The incoming entity is matched by ComponentId and may carry a different or default
            // Id. Taking the stored Id keeps SetValues from changing the tracked row's key.
            newEntity.Id = existingEntity.Id;
            var entry = db.Entry(existingEntity);
            entry.CurrentValues.SetValues(newEntity);
            tran.Commit();
            db.SaveChanges();
        }

        #endregion

        public void Upsert(Database.BaseBoardDetail newEntity)
        {
            var existingEntity = db.BaseBoardDetail.FirstOrDefault(x => x.ComponentId == newEntity.ComponentId);
            if (existingEntity == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }
        }
        public Database.BaseBoardDetail GetOne(Guid componentId)
        {
            // Returns null when no row has this component id.
            return db.BaseBoardDetail.Where(w => w.ComponentId == componentId).FirstOrDefault();
        }

    }
}
