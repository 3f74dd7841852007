using System.Collections.Generic;
using System.Linq;

using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
    /// <summary>
    /// Repository for DeviceVerificationDetails. Each instance owns one
    /// RetailCamControlPanelContext for its whole lifetime, so entities read through it stay
    /// tracked and can be passed back into Update.
    /// </summary>
    public class DeviceVerificationDetailRepository
    {
        readonly RetailCamControlPanelContext db;

        public DeviceVerificationDetailRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        #region Actions

        /// <summary>
        /// Update method require Entity context otherwise will throw error : Database operation expected to affect 1 row(s) but actually affected 0 row(s). Data may have been modified or deleted since entities were loaded.
        /// </summary>
        /// <param name="existingEntity"></param>
        /// <param name="newEntity"></param>
        private void Update(DeviceVerificationDetails existingEntity, DeviceVerificationDetails newEntity)
        {
            /* To achieve update functionality, we need to set "existing entity's PK column = existing entity's PK column".
             * The reason being is that, who will know the new entity's PK column value?
             * Assuming under the general situation, the action of update is always based on "existing entity PK column value = new entity PK column value".
             * Hence, in update function, make sure to set "existing entity's PK column = existing entity's PK column".
             */
            using var transaction = db.Database.BeginTransaction();
            // SetValues copies every mapped property, Id included, so the tracked row's Id is
            // first copied onto the incoming entity to keep the key unchanged.
            newEntity.Id = existingEntity.Id;

            //Set the existing object values with new entity values
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);

            transaction.Commit();
            db.SaveChanges();
        }

        public void Create(DeviceVerificationDetails entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.DeviceVerificationDetails.Add(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        /// <summary>
        /// All items go through one SaveChanges call inside the transaction, so they are written as
        /// a single batch.
        /// </summary>
        public void CreateRange(List<DeviceVerificationDetails> entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.DeviceVerificationDetails.AddRange(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        public void DeleteRange(List<DeviceVerificationDetails> entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.DeviceVerificationDetails.RemoveRange(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        /// <summary>
        /// The match is on Serial, not Id. If several rows share a Serial, only the first one
        /// returned is updated.
        /// </summary>
        public void Upsert(DeviceVerificationDetails newEntity)
        {
            var existingEntity = db.DeviceVerificationDetails.FirstOrDefault(x => x.Serial == newEntity.Serial);
            if (existingEntity == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }
        }

        public List<DeviceVerificationDetails> GetAll()
        {
            // Sorted by Serial, highest first.
            return db.DeviceVerificationDetails.OrderByDescending(o => o.Serial).ToList();
        }

        public List<DeviceVerificationDetails> GetByDeviceSerial(string Serial)
        {
            // Returns an empty list, never null, when no row has this serial.
            return db.DeviceVerificationDetails.Where(x => x.Serial == Serial).ToList();
        }
        #endregion
    }
}
