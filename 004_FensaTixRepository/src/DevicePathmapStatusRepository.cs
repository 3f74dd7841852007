/*
 * Stores and fetches DevicePathmapStatus rows through one context created per repository instance,
 * so every method shares its change tracker and the entities that queries return stay tracked.
 * Upsert finds a row by DeviceSerial, then calls either Create, which adds and saves the row, or
 * the private Update, which copies the new values onto the tracked row. Create and Delete each
 * save inside their own transaction.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
    public class DevicePathmapStatusRepository
    {
        private readonly RetailCamControlPanelContext db;

        public DevicePathmapStatusRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        /// <summary>
        /// Writing the stored Id and CreatedUtcDateTime onto newEntity first means SetValues copies
        /// every other property but leaves the key and creation time unchanged; the caller's object
        /// is modified as a side effect.
        /// </summary>
        private void Update(DevicePathmapStatus existingEntity, DevicePathmapStatus newEntity)
        {
            using var transaction = db.Database.BeginTransaction();

            newEntity.Id = existingEntity.Id;
            newEntity.CreatedUtcDateTime = existingEntity.CreatedUtcDateTime;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }

        public void Create(DevicePathmapStatus entity)
        {
            using var transaction = db.Database.BeginTransaction();

            db.DevicePathmapStatus.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        public DevicePathmapStatus GetOneByDeviceSerial(string deviceSerial)
        {
            return db.DevicePathmapStatus
                .Where(s => s.DeviceSerial == deviceSerial).FirstOrDefault();
        }

        public List<DevicePathmapStatus> GetAll()
        {
            return db.DevicePathmapStatus.ToList();
        }

        public List<DevicePathmapStatus> GetWhere(Expression<System.Func<DevicePathmapStatus, bool>> where)
        {
            return db.DevicePathmapStatus.Where(where).ToList();
        }

        public void Upsert(DevicePathmapStatus newEntity)
        {
            // Only the first row with a matching serial is considered, and a null result means no
            // row exists yet.
            DevicePathmapStatus existingEntity = db.DevicePathmapStatus.FirstOrDefault(x => x.DeviceSerial == newEntity.DeviceSerial);
            if (existingEntity is null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }
        }

        public void Delete(DevicePathmapStatus entity)
        {
            using var transaction = db.Database.BeginTransaction();

            db.DevicePathmapStatus.Remove(entity);
            db.SaveChanges();
            transaction.Commit();
        }
    }
}
