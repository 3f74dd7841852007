/*
 * Stores final quality-check details per device serial in the central server database, through a
 * context owned by the repository instance. Upsert finds a row by DeviceSerial and either inserts
 * it or overwrites it. Create, CreateRange and DeleteRange each run one save inside their own
 * transaction. GetOneByDeviceSerial returns a single row or null, and GetWhere lets callers pass
 * any filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.Database.CentralServerControl;

namespace FensaTix.Repository
{
	public class DeviceFinalQCDetailRepository
    {
	    private readonly CentralServerControlContext db;

        public DeviceFinalQCDetailRepository()
        {
	        db = new CentralServerControlContext();
        }
        
        /// <summary>
        /// Sets the incoming object's DeviceSerial to the stored one, then SetValues copies all
        /// other columns onto the tracked row.
        /// </summary>
        private void Update(DeviceFinalQcdetail existingEntity, DeviceFinalQcdetail newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            newEntity.DeviceSerial = existingEntity.DeviceSerial;
            
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }
       
        public void Create(DeviceFinalQcdetail entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.DeviceFinalQcdetail.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }


        public DeviceFinalQcdetail GetOneByDeviceSerial(string deviceSerial)
        {
            var result = db.DeviceFinalQcdetail.Where(w => w.DeviceSerial == deviceSerial).FirstOrDefault();
            
            return result;
        }
        

	    public void CreateRange(List<DeviceFinalQcdetail> entity)
	    {
		    using var transaction = db.Database.BeginTransaction();
		    db.DeviceFinalQcdetail.AddRange(entity);
		    db.SaveChanges();
		    transaction.Commit();
	    }
	    
	    
	    
		    /// <summary>
		    /// Entities loaded through GetWhere or GetOneByDeviceSerial come from this same
		    /// context, so they can be passed straight in.
		    /// </summary>
		    public void DeleteRange(List<DeviceFinalQcdetail> entity)
		    {
			    using var transaction = db.Database.BeginTransaction();
			    db.DeviceFinalQcdetail.RemoveRange(entity);
			    db.SaveChanges();
			    transaction.Commit();
		    }
	    
	    

	    public void Upsert(DeviceFinalQcdetail newEntity)
	    {
		    var existingEntity = db.DeviceFinalQcdetail.FirstOrDefault(x => x.DeviceSerial == newEntity.DeviceSerial);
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
	    /// Taking an expression tree lets the query provider apply the filter in the database
	    /// query. A filter that matches nothing gives an empty list.
	    /// </summary>
	    public List<DeviceFinalQcdetail> GetWhere(Expression<Func<DeviceFinalQcdetail, bool>> where)
	    {
		    var result = db.DeviceFinalQcdetail.Where(where).ToList();
		    return result;
	    }
	    
		
    }
}
