/*
 * Holds one configuration row per device serial, read and written through a context owned by the
 * repository instance. Upsert looks up the row by Serial and either inserts the entity through
 * Create or copies its values onto the stored row through Update, each in its own transaction.
 * GetAll lists rows with the most recent LastUpdatedDateTime first, and GetOneByDeviceSerial
 * returns the first match or null.
 */
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
    public class DeviceConfigurationRepository
    {
	    private readonly RetailCamControlPanelContext db;

        public DeviceConfigurationRepository()
        {
	        db = new RetailCamControlPanelContext();
        }
        
        /// <summary>
        /// Copying the stored Id onto the incoming object lets SetValues overwrite every column
        /// except the key.
        /// </summary>
        private void Update(DeviceConfigurations existingEntity,DeviceConfigurations newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            newEntity.Id = existingEntity.Id;

            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }
       
        public void Create(DeviceConfigurations entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.DeviceConfigurations.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        public void Upsert(DeviceConfigurations newEntity)
	    {
		    var existingEntity = db.DeviceConfigurations.FirstOrDefault(x => x.Serial == newEntity.Serial);
		    if (existingEntity == null)
		    {
			    Create(newEntity);
			   
		    }
		    else
		    {
			    Update(existingEntity, newEntity);
		    }
	    }
        
        public List<DeviceConfigurations> GetAll()
		{
			var result = db.DeviceConfigurations.OrderByDescending(o => o.LastUpdatedDateTime).ToList();

			return result;
		}
		
		
		public DeviceConfigurations GetOneByDeviceSerial(string serial)
		{
			var result = db.DeviceConfigurations.Where(x => x.Serial == serial).FirstOrDefault();

			return result;
		}
    }
}
