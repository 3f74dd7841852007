/*
 * Reads and writes DeviceSupportDetails rows. Most methods use the context created with the
 * repository, but the single-argument Update and the bulk delete each open a short-lived context
 * of their own in a using block, so they work apart from the entities the shared context tracks.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
    public class DeviceSupportDetailsRepository
    {
        private readonly RetailCamControlPanelContext db;

        public DeviceSupportDetailsRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        public void Create(DeviceSupportDetails entity)
        {
            using var transaction = db.Database.BeginTransaction();

            db.DeviceSupportDetails.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        /// <summary>
        /// Returns the same object that was passed in; after SaveChanges it carries any values the
        /// database generated, such as a generated key.
        /// </summary>
        public DeviceSupportDetails CreateAndReturnEntity(DeviceSupportDetails entity)
        {
            Create(entity);
            return entity;
        }

        public void Update(DeviceSupportDetails existingEntity, DeviceSupportDetails newEntity)
        {
            using var transaction = db.Database.BeginTransaction();

            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }

        /// <summary>
        /// Update on the DbSet attaches newEntity and marks it modified, so every mapped column is
        /// written from it, not only the ones that changed.
        /// </summary>
        public void Update(DeviceSupportDetails newEntity)
        {
            using var db = new RetailCamControlPanelContext();
            db.DeviceSupportDetails.Update(newEntity);
            db.SaveChanges();
        }

        public void DeleteDeviceSupportDetailsBulk(List<DeviceSupportDetails> model)
        {
            using var db = new RetailCamControlPanelContext();
            db.DeviceSupportDetails.RemoveRange(model);
            db.SaveChanges();
        }

        public List<DeviceSupportDetails> GetAll()
        {
            return db.DeviceSupportDetails.ToList();
        }

        public List<DeviceSupportDetails> GetWhere(Expression<System.Func<DeviceSupportDetails, bool>> whereClause)
        {
            return db.DeviceSupportDetails.Where(whereClause).ToList();
        }
    }
}
