/*
 * Persists DeviceTrackers rows through one context owned by each repository instance. Upsert and
 * GetOneByDeviceSerial identify a tracker by CompanySerial, while GetOneByChipSerial uses Serial.
 * Upsert either creates a row or passes the match to Update, which is public here and copies new
 * values onto a tracked row.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
    public class DeviceTrackerRepository
    {
        private readonly RetailCamControlPanelContext db;

        public DeviceTrackerRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        public void Create(DeviceTrackers entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.DeviceTrackers.Add(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        /// <summary>
        /// A row returned by this instance's queries is already tracked by the shared context, so
        /// the values that SetValues copies onto it are the ones saved; newEntity first takes its
        /// Id so the key does not change.
        /// </summary>
        public void Update(DeviceTrackers existingEntity, DeviceTrackers newEntity)
        {
            using var transaction = db.Database.BeginTransaction();

            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }

        public List<DeviceTrackers> GetAll()
        {
            // The rows are sorted by CompanySerial from highest to lowest.
            return db.DeviceTrackers.OrderByDescending(o => o.CompanySerial).ToList();
        }

        public DeviceTrackers GetOneByDeviceSerial(string deviceSerial)
        {
            // The parameter is compared with CompanySerial, and the first match is returned, or
            // null if none matches.
            return db.DeviceTrackers.Where(w => w.CompanySerial == deviceSerial).FirstOrDefault();
        }

        public DeviceTrackers GetOneByChipSerial(string chipSerial)
        {
            return db.DeviceTrackers.Where(w => w.Serial == chipSerial).FirstOrDefault();
        }

        public void Upsert(DeviceTrackers newEntity)
        {
            DeviceTrackers existingEntity = db.DeviceTrackers.FirstOrDefault(x => x.CompanySerial == newEntity.CompanySerial);
            if (existingEntity is null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }
        }

        public List<DeviceTrackers> GetWhere(Expression<System.Func<DeviceTrackers, bool>> where)
        {
            return db.DeviceTrackers.Where(where).ToList();
        }
    }
}
