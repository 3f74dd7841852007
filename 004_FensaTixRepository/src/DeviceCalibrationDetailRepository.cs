/*
 * Keeps one calibration-detail row per device serial in the central server database, using a
 * context owned by the repository instance. Upsert is the only public write path. It finds the row
 * by DeviceSerial and passes it to the private Create or Update, each of which saves inside its
 * own transaction before committing.
 */
using System.Linq;
using FensaTix.Database.CentralServerControl;

namespace FensaTix.Repository
{
    public class DeviceCalibrationDetailRepository
    {
	    private readonly CentralServerControlContext db;

        public DeviceCalibrationDetailRepository()
        {
	        db = new CentralServerControlContext();
        }

        private void Create(DeviceCalibrationDetail entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.DeviceCalibrationDetail.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        /// <summary>
        /// DeviceSerial is the lookup key, so it is copied from the stored row before SetValues
        /// overwrites the other columns.
        /// </summary>
        private void Update(DeviceCalibrationDetail existingEntity, DeviceCalibrationDetail newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            newEntity.DeviceSerial = existingEntity.DeviceSerial;
            
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
            transaction.Commit();
        }
        

	    public void Upsert(DeviceCalibrationDetail newEntity)
	    {
		    var existingEntity = db.DeviceCalibrationDetail.FirstOrDefault(x => x.DeviceSerial == newEntity.DeviceSerial);
		    if (existingEntity == null)
		    {
			    Create(newEntity);
			   
		    }
		    else
		    {
			    Update(existingEntity, newEntity);
		    }
	    }
        /// <summary>
        /// Returns null when no row matches.
        /// </summary>
        public DeviceCalibrationDetail GetOne(string deviceSerial)
        {
            var result = db.DeviceCalibrationDetail.Where(w => w.DeviceSerial == deviceSerial).FirstOrDefault();
            return result;
        }
    }
}
