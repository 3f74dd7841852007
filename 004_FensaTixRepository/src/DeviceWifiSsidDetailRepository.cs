using System.Collections.Generic;
using System.Linq;

using FensaTix.Database.CentralServerControl;

namespace FensaTix.Repository
{
    /// <summary>
    /// Repository for DeviceWifiSsidDetail. One CentralServerControlContext lives as long as the
    /// instance, so rows found by Upsert are still tracked when Update runs.
    /// </summary>
    public class DeviceWifiSsidDetailRepository
    {
        readonly CentralServerControlContext db;

        public DeviceWifiSsidDetailRepository()
        {
            db = new CentralServerControlContext();
        }

        #region Actions

        /// <summary>
        /// Update method require Entity context otherwise will throw error : Database operation expected to affect 1 row(s) but actually affected 0 row(s). Data may have been modified or deleted since entities were loaded.
        /// </summary>
        /// <param name="existingEntity"></param>
        /// <param name="newEntity"></param>
        private void Update(DeviceWifiSsidDetail existingEntity, DeviceWifiSsidDetail newEntity)
        {
            /* To achieve update functionality, we need to set "existing entity's PK column = existing entity's PK column".
             * The reason being is that, who will know the new entity's PK column value?
             * Assuming under the general situation, the action of update is always based on "existing entity PK column value = new entity PK column value".
             * Hence, in update function, make sure to set "existing entity's PK column = existing entity's PK column".
             */
            using var transaction = db.Database.BeginTransaction();
            // Serial is both the Upsert lookup value and the value copied here, so SetValues never
            // tries to change the tracked row's Serial.
            newEntity.Serial = existingEntity.Serial;

            //Set the existing object values with new entity values
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);

            transaction.Commit();
            db.SaveChanges();
        }

        public void Create(DeviceWifiSsidDetail entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.DeviceWifiSsidDetail.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        /// <summary>
        /// The whole list is saved by one SaveChanges call inside the transaction.
        /// </summary>
        public void CreateRange(List<DeviceWifiSsidDetail> entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.DeviceWifiSsidDetail.AddRange(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        public void DeleteRange(List<DeviceWifiSsidDetail> entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.DeviceWifiSsidDetail.RemoveRange(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        public void Upsert(DeviceWifiSsidDetail newEntity)
        {
            // Serial is the only match rule. A new serial creates a row, and a known serial
            // overwrites every other column.
            var existingEntity = db.DeviceWifiSsidDetail.FirstOrDefault(x => x.Serial == newEntity.Serial);
            if (existingEntity == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }
        }

        public List<DeviceWifiSsidDetail> GetAll()
        {
            // Sorted by Serial, highest first.
            return db.DeviceWifiSsidDetail.OrderByDescending(o => o.Serial).ToList();
        }

        public List<DeviceWifiSsidDetail> GetByDeviceSerial(string chipSerial)
        {
            // Returns an empty list when no row has this serial.
            return db.DeviceWifiSsidDetail.Where(x => x.Serial == chipSerial).ToList();
        }

        #endregion
    }
}
