using System;
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.RetailCamControlPanel;
using Database.Doris;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    /// <summary>
    /// Repository for SiteArea1hAutoCountingData in the Doris context. Each method works on its own
    /// short-lived DorisContext, so entities it hands out are detached once it returns.
    /// </summary>
    public class SiteArea1hAutoCountingDataRepository
    {
        readonly DorisContext db;

        public SiteArea1hAutoCountingDataRepository()
        {
            
        }

        #region Actions

        /// <summary>
        /// Update method require Entity context otherwise will throw error : Database operation expected to affect 1 row(s) but actually affected 0 row(s). Data may have been modified or deleted since entities were loaded.
        /// </summary>
        /// <param name="existingEntity"></param>
        /// <param name="newEntity"></param>
        private void Update(SiteArea1hAutoCountingData existingEntity, SiteArea1hAutoCountingData newEntity)
        {
            /* To achieve update functionality, we need to set "existing entity's PK column = existing entity's PK column".
             * The reason being is that, who will know the new entity's PK column value?
             * Assuming under the general situation, the action of update is always based on "existing entity PK column value = new entity PK column value".
             * Hence, in update function, make sure to set "existing entity's PK column = existing entity's PK column".
             */
            using (var db = new DorisContext())
            {
                //9 pk
                newEntity.AreaId = existingEntity.AreaId;
                // These nine fields are the composite key that Upsert matches on. Copying them
                // from the found row means SetValues leaves the key alone and moves only the
                // remaining columns.
                newEntity.BranchId = existingEntity.BranchId;
                newEntity.CompanyId = existingEntity.CompanyId;
                newEntity.Serial = existingEntity.Serial;
                newEntity.Time = existingEntity.Time;
                newEntity.IsOperating = existingEntity.IsOperating;
                newEntity.IsSpecialOp = existingEntity.IsSpecialOp;
                newEntity.IsWeekDay = existingEntity.IsWeekDay;
                newEntity.OperateDate = existingEntity.OperateDate;
                // existingEntity was read by Upsert's own context; attach it here so SaveChanges writes the change.
                db.SiteArea1hAutoCountingData.Attach(existingEntity);
                //Set the existing object values with new entity values
                db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
                db.SaveChanges();
            }

        }

        public List<SiteArea1hAutoCountingData> GetAll()
        {
            List<SiteArea1hAutoCountingData> SiteArea1hAutoCountingDataList = new List<SiteArea1hAutoCountingData>();
            using (var db = new DorisContext())
            {
                // Materialised before the context is disposed.
                SiteArea1hAutoCountingDataList = db.SiteArea1hAutoCountingData.ToList();
            }
            return SiteArea1hAutoCountingDataList;
        }

        public List<SiteArea1hAutoCountingData> GetWhere(Expression<Func<SiteArea1hAutoCountingData, bool>> where)
        {
            List<SiteArea1hAutoCountingData> SiteArea1hAutoCountingDataList = new List<SiteArea1hAutoCountingData>();
            using (var db = new DorisContext())
            {
                // The predicate becomes part of the query. The results are read into the list
                // while the context is still open.
                SiteArea1hAutoCountingDataList = db.SiteArea1hAutoCountingData.Where(where).ToList();
            }

            return SiteArea1hAutoCountingDataList;
        }

        public void Create(SiteArea1hAutoCountingData entity)
        {
            using (var db = new DorisContext()) 
            {
                db.SiteArea1hAutoCountingData.Add(entity);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Returns the same instance that was passed in, after SaveChanges has run on it.
        /// </summary>
        public SiteArea1hAutoCountingData CreateAndReturnEntity(SiteArea1hAutoCountingData entity)
        {
            Create(entity);
            return entity;
        }

        public void Upsert(SiteArea1hAutoCountingData newEntity)
        {
            SiteArea1hAutoCountingData siteArea1hAutoCountingData = new SiteArea1hAutoCountingData();
            using (var db = new DorisContext()) {
                // All nine fields must be equal for a match. For example, the same area, serial
                // and time with a different IsWeekDay is treated as a new row and created.
                siteArea1hAutoCountingData = db.SiteArea1hAutoCountingData.FirstOrDefault(x => newEntity.AreaId == x.AreaId && newEntity.BranchId == x.BranchId && newEntity.CompanyId == x.CompanyId && newEntity.Serial == x.Serial 
                                                    && newEntity.Time == x.Time && newEntity.IsOperating == x.IsOperating && newEntity.IsSpecialOp == x.IsSpecialOp && newEntity.IsWeekDay == x.IsWeekDay && newEntity.OperateDate == x.OperateDate);
            }
            if (siteArea1hAutoCountingData == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(siteArea1hAutoCountingData, newEntity);
            }
        }

        public void Delete(SiteArea1hAutoCountingData entity)
        {
            using (var db = new DorisContext()) 
            {
                db.SiteArea1hAutoCountingData.Remove(entity);
                db.SaveChanges();
            }
        }

        public void BulkCreateSiteArea1hAutoCountingData(List<SiteArea1hAutoCountingData> model)
        {
            using (var db = new DorisContext())
            {
                // AddRange on the context resolves each item's set by its type. An empty list
                // writes nothing.
                db.AddRange(model);
                db.SaveChanges();
            }
        }
        public void BulkUpdateSiteArea1hAutoCountingData(List<SiteArea1hAutoCountingData> model)
        {
            using (var db = new DorisContext())
            {
                // BulkUpdate from Z.EntityFramework.Extensions writes the rows directly by key
                // instead of through change tracking.
                db.BulkUpdate(model);
                db.SaveChanges();
            }
        }

        #endregion
    }
}
