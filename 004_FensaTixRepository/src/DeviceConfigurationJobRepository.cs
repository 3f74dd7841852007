/*
 * Records configuration jobs for devices, keyed by a Guid Id, through a context owned by the
 * repository instance. Writes go through Create, CreateRange, DeleteRange or Upsert, and each
 * opens its own transaction. Upsert calls Create or the private Update depending on whether a row
 * with the incoming Id exists. Reads return lists ordered or filtered by Serial, or a single job
 * by Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
    public class DeviceConfigurationJobRepository
    {
	    private readonly RetailCamControlPanelContext db;

        public DeviceConfigurationJobRepository()
        {
	        db = new RetailCamControlPanelContext();
        }
        
        /// <summary>
        /// Upsert found the row by Id, so the two Ids already match here. SetValues then copies the
        /// other columns onto the tracked row.
        /// </summary>
        private void Update(DeviceConfigurationJobs existingEntity,DeviceConfigurationJobs newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            newEntity.Id = existingEntity.Id;

            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }
       
        public void Create(DeviceConfigurationJobs entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.DeviceConfigurationJobs.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        
        /// <summary>
        /// Reads Id after Create has saved, so it returns whatever value the entity holds once Add
        /// and SaveChanges have run.
        /// </summary>
        public Guid CreateAndReturnId(DeviceConfigurationJobs entity) {
			Create(entity);
	        return entity.Id;
        }

	    public void CreateRange(List<DeviceConfigurationJobs> entity)
	    {
		    using var transaction = db.Database.BeginTransaction();
		    db.DeviceConfigurationJobs.AddRange(entity);
		    db.SaveChanges();
		    transaction.Commit();
	    }

	    public void DeleteRange(List<DeviceConfigurationJobs> entity)
	    {
		    using var transaction = db.Database.BeginTransaction();
		    db.DeviceConfigurationJobs.RemoveRange(entity);
		    db.SaveChanges();
		    transaction.Commit();
	    }
        

	    /// <summary>
	    /// Any Id that matches no stored row causes the given object to be inserted.
	    /// </summary>
	    public void Upsert(DeviceConfigurationJobs newEntity)
	    {
		    var existingEntity = db.DeviceConfigurationJobs.FirstOrDefault(x => x.Id == newEntity.Id);
		    if (existingEntity == null)
		    {
			    Create(newEntity);
			   
		    }
		    else
		    {
			    Update(existingEntity, newEntity);
		    }
	    }
        
        public List<DeviceConfigurationJobs> GetAll()
		{
			var result = db.DeviceConfigurationJobs.OrderByDescending(o => o.Serial).ToList();

			return result;
		}
		
		
		public List<DeviceConfigurationJobs>GetByDeviceSerial(string Serial)
		{
			var result = db.DeviceConfigurationJobs.Where(x => x.Serial == Serial).ToList();

			return result;
		}
		
		/// <summary>
		/// Returns null when no job has this Id.
		/// </summary>
		public DeviceConfigurationJobs GetById(Guid Id) {
			var result = db.DeviceConfigurationJobs.Where(x => x.Id == Id).FirstOrDefault();
			return result;
		}
    }
}
