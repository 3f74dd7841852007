/*
 * Stores hardware test details per device serial in the central server database, through a context
 * that each repository instance creates and owns. Upsert matches on DeviceSerial and either adds
 * the entity or overwrites the stored row's columns. Create and both range methods each commit one
 * SaveChanges in a dedicated transaction. GetWhere passes a caller's filter expression to the
 * query, and GetOneByDeviceSerial returns the first match or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.Database.CentralServerControl;

namespace FensaTix.Repository
{
    public class DeviceHardwareTestDetailRepository
    {
		private readonly CentralServerControlContext db;

        public DeviceHardwareTestDetailRepository()
        {
	        db = new CentralServerControlContext();
        }
        
        /// <summary>
        /// Keeps the stored DeviceSerial on the incoming object, so SetValues changes only the
        /// non-key columns of the tracked row.
        /// </summary>
        private void Update(DeviceHardwareTestDetail existingEntity, DeviceHardwareTestDetail newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            newEntity.DeviceSerial = existingEntity.DeviceSerial;
            
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }
       
        public void Create(DeviceHardwareTestDetail entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.DeviceHardwareTestDetail.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        public DeviceHardwareTestDetail GetOneByDeviceSerial(string deviceSerial)
        {
            var result = db.DeviceHardwareTestDetail.Where(w => w.DeviceSerial == deviceSerial).FirstOrDefault();
            return result;
        }
        

	    /// <summary>
	    /// If SaveChanges throws, the using declaration disposes the uncommitted transaction, which
	    /// rolls back the whole batch.
	    /// </summary>
	    public void CreateRange(List<DeviceHardwareTestDetail> entity)
	    {
		    using var transaction = db.Database.BeginTransaction();
		    db.DeviceHardwareTestDetail.AddRange(entity);
		    db.SaveChanges();
		    transaction.Commit();
	    }

	    public void DeleteRange(List<DeviceHardwareTestDetail> entity)
	    {
		    using var transaction = db.Database.BeginTransaction();
		    db.DeviceHardwareTestDetail.RemoveRange(entity);
		    db.SaveChanges();
		    transaction.Commit();
	    }
	    

	    public void Upsert(DeviceHardwareTestDetail newEntity)
	    {
		    var existingEntity = db.DeviceHardwareTestDetail.FirstOrDefault(x => x.DeviceSerial == newEntity.DeviceSerial);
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
	    /// Returns an empty list when the filter matches nothing.
	    /// </summary>
	    public List<DeviceHardwareTestDetail> GetWhere(Expression<Func<DeviceHardwareTestDetail, bool>> where)
	    {
		    var result = db.DeviceHardwareTestDetail.Where(where).ToList();
		    return result;
	    }
	    
	    
		
    }
}
