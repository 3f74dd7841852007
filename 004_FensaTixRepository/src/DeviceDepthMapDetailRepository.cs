/*
 * Keeps depth-map details per device serial in the central server database, through a context
 * owned by the repository instance. Upsert is the only public write. It finds the row by
 * DeviceSerial and calls the private Create or Update, each of which saves and then commits its
 * own transaction. GetOne returns the match or null.
 */
using System.Linq;
using FensaTix.Database.CentralServerControl;

namespace FensaTix.Repository
{
    public class DeviceDepthMapDetailRepository
    {
	    private readonly CentralServerControlContext db;

        public DeviceDepthMapDetailRepository()
        {
	        db = new CentralServerControlContext();
        }

        private void Create(DeviceDepthMapDetail entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.DeviceDepthMapDetail.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        /// <summary>
        /// The serial is the lookup key, so the stored value is put on the incoming object before
        /// SetValues copies the rest.
        /// </summary>
        private void Update(DeviceDepthMapDetail existingEntity, DeviceDepthMapDetail newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            newEntity.DeviceSerial = existingEntity.DeviceSerial;
            
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
            transaction.Commit();
        }
        

	    public void Upsert(DeviceDepthMapDetail newEntity)
	    {
		    var existingEntity = db.DeviceDepthMapDetail.FirstOrDefault(x => x.DeviceSerial == newEntity.DeviceSerial);
		    if (existingEntity == null)
		    {
			    Create(newEntity);
			   
		    }
		    else
		    {
			    Update(existingEntity, newEntity);
		    }
	    }
        public DeviceDepthMapDetail GetOne(string deviceSerial)
        {
            var result = db.DeviceDepthMapDetail.Where(w => w.DeviceSerial == deviceSerial).FirstOrDefault();
            return result;
        }
    }
}
