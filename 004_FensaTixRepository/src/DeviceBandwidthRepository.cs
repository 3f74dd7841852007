/*
 * Stores and reads device bandwidth rows through one database context that each repository
 * instance creates and keeps, so all methods share that context's change tracking. Upsert looks up
 * a row by Serial and either adds the incoming entity or copies its values onto the stored row.
 * Create, CreateRange and DeleteRange each run one SaveChanges inside their own transaction.
 * GetAll and GetByDeviceSerial turn their queries into lists.
 */
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
    public class DeviceBandwidthRepository
    {
	    private readonly RetailCamControlPanelContext db;

        public DeviceBandwidthRepository()
        {
	        db = new RetailCamControlPanelContext();
        }
        
        /// <summary>
        /// Sets the incoming object's Id to the stored row's Id first, so SetValues copies every
        /// other column onto the tracked row and leaves its key unchanged. The caller's object is
        /// modified by this.
        /// </summary>
        private void Update(DeviceBandwidths existingEntity,DeviceBandwidths newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            newEntity.Id = existingEntity.Id;

            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }
       
        public void Create(DeviceBandwidths entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.DeviceBandwidths.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }

	    public void CreateRange(List<DeviceBandwidths> entity)
	    {
		    using var transaction = db.Database.BeginTransaction();
		    db.DeviceBandwidths.AddRange(entity);
		    db.SaveChanges();
		    transaction.Commit();
	    }

	    public void DeleteRange(List<DeviceBandwidths> entity)
	    {
		    using var transaction = db.Database.BeginTransaction();
		    db.DeviceBandwidths.RemoveRange(entity);
		    db.SaveChanges();
		    transaction.Commit();
	    }
        

	    /// <summary>
	    /// Matches on Serial, not on Id. An incoming entity whose Serial already exists replaces
	    /// that row's values even if its own Id differs.
	    /// </summary>
	    public void Upsert(DeviceBandwidths newEntity)
	    {
		    var existingEntity = db.DeviceBandwidths.FirstOrDefault(x => x.Serial == newEntity.Serial);
		    if (existingEntity == null)
		    {
			    Create(newEntity);
			   
		    }
		    else
		    {
			    Update(existingEntity, newEntity);
		    }
	    }
        
        public List<DeviceBandwidths> GetAll()
		{
			var result = db.DeviceBandwidths.OrderByDescending(o => o.Serial).ToList();

			return result;
		}
		
		
		/// <summary>
		/// Returns an empty list, not null, when no row has this serial.
		/// </summary>
		public List<DeviceBandwidths>GetByDeviceSerial(string chipSerial)
		{
			var result = db.DeviceBandwidths.Where(x => x.Serial == chipSerial).ToList();
			return result;
		}
    }
}
