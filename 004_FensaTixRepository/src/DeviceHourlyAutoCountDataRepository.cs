using System;
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.RetailCamControlPanel;
using Database.Doris;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    /// <summary>
    /// Repository for DeviceHourlyAutoCountData in the Doris context. Every method opens and
    /// disposes its own DorisContext, so entities it returns are not tracked after the call.
    /// </summary>
    public class DeviceHourlyAutoCountDataRepository
    {
        readonly DorisContext db;

        public DeviceHourlyAutoCountDataRepository()
        {
            
        }

        #region Actions

        /// <summary>
        /// Update method require Entity context otherwise will throw error : Database operation expected to affect 1 row(s) but actually affected 0 row(s). Data may have been modified or deleted since entities were loaded.
        /// </summary>
        /// <param name="existingEntity"></param>
        /// <param name="newEntity"></param>
        private void Update(DeviceHourlyAutoCountData existingEntity, DeviceHourlyAutoCountData newEntity)
        {
            /* To achieve update functionality, we need to set "existing entity's PK column = existing entity's PK column".
             * The reason being is that, who will know the new entity's PK column value?
             * Assuming under the general situation, the action of update is always based on "existing entity PK column value = new entity PK column value".
             * Hence, in update function, make sure to set "existing entity's PK column = existing entity's PK column".
             */
            using (var db = new DorisContext())
            {
                //6 pk
                newEntity.areaid = existingEntity.areaid;
                // These six fields form the key used by Upsert. They are copied from the found row
                // so that SetValues keeps the key unchanged and only the count columns take the
                // new values.
                newEntity.branchid = existingEntity.branchid;
                newEntity.companyid = existingEntity.companyid;
                newEntity.serial = existingEntity.serial;
                newEntity.currentlocaltime = existingEntity.currentlocaltime;
                newEntity.heartbeatcount = existingEntity.heartbeatcount;
                db.DeviceHourlyAutoCountData.Attach(existingEntity);
                //Set the existing object values with new entity values
                db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
                db.SaveChanges();
            }
            
        }

        public List<DeviceHourlyAutoCountData> GetAll()
        {
            List<DeviceHourlyAutoCountData> DeviceHeartbeatDetailList = new List<DeviceHourlyAutoCountData>();
            using (var db = new DorisContext())
            {
                // ToList runs inside the using block so the query finishes before the context is
                // disposed.
                DeviceHeartbeatDetailList = db.DeviceHourlyAutoCountData.ToList();
            }
            return DeviceHeartbeatDetailList;
        }

        public List<DeviceHourlyAutoCountData> GetWhere(Expression<Func<DeviceHourlyAutoCountData, bool>> where)
        {
            List<DeviceHourlyAutoCountData> DeviceHeartbeatDetailList = new List<DeviceHourlyAutoCountData>();
            using (var db = new DorisContext())
            {
                // The predicate is applied in the query and materialised here, before the context
                // is disposed.
                DeviceHeartbeatDetailList = db.DeviceHourlyAutoCountData.Where(where).ToList();
            }

            return DeviceHeartbeatDetailList;
        }

        public void Create(DeviceHourlyAutoCountData entity)
        {
            using (var db = new DorisContext()) 
            {
                db.DeviceHourlyAutoCountData.Add(entity);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Returns the same instance that was passed in, so any values filled in during SaveChanges
        /// can be read from it.
        /// </summary>
        public DeviceHourlyAutoCountData CreateAndReturnEntity(DeviceHourlyAutoCountData entity)
        {
            Create(entity);
            return entity;
        }

        public void Upsert(DeviceHourlyAutoCountData newEntity)
        {
            DeviceHourlyAutoCountData DeviceHeartbeatDetail = new DeviceHourlyAutoCountData();
            using (var db = new DorisContext()) {
                // A row matches only when all six fields are equal. A difference in any one of
                // them, heartbeatcount included, sends the record to Create as a new row.
                DeviceHeartbeatDetail = db.DeviceHourlyAutoCountData.FirstOrDefault(x => newEntity.areaid == x.areaid && newEntity.branchid == x.branchid && newEntity.companyid == x.companyid && newEntity.serial == x.serial 
                                                    && newEntity.currentlocaltime == x.currentlocaltime && newEntity.heartbeatcount == x.heartbeatcount);
            }
            if (DeviceHeartbeatDetail == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(DeviceHeartbeatDetail, newEntity);
            }
        }

        public void Delete(DeviceHourlyAutoCountData entity)
        {
            using (var db = new DorisContext()) 
            {
                db.DeviceHourlyAutoCountData.Remove(entity);
                db.SaveChanges();
            }
        }

        public void BulkCreateDeviceHourlyAutoCountData(List<DeviceHourlyAutoCountData> model)
        {
            using (var db = new DorisContext())
            {
                // AddRange on the context works out each item's entity set from its type. An empty
                // list saves nothing.
                db.AddRange(model);
                db.SaveChanges();
            }
        }
        public void BulkUpdateDeviceHourlyAutoCountData(List<DeviceHourlyAutoCountData> model)
        {
            using (var db = new DorisContext())
            {
                // BulkUpdate from Z.EntityFramework.Extensions sends the updates itself, matching
                // rows by key, without going through change tracking.
                db.BulkUpdate(model);
                db.SaveChanges();
            }
        }

        #endregion
    }
}
