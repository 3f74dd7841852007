/*
 * Queries and inserts SiteArea1dOriginalData rows, with a short-lived DorisContext per call that
 * is disposed before the method returns. The private Update keeps a row's identity intact: job,
 * area, branch, company, serial, time, operating flags and operate date stay as stored, and only
 * the other properties take values from the incoming entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.Database.RetailCamControlPanel;

namespace Repository.Doris
{
    public class SiteArea1dOriginalDataRepository
    {
        private readonly DorisContext db;

        public SiteArea1dOriginalDataRepository()
        {
        }

        #region Update

       

        /// <summary>
        /// Ten fields are copied from existingEntity to newEntity first. SetValues then leaves
        /// those ten unchanged on existingEntity and overwrites every other property with
        /// newEntity's value.
        /// </summary>
        void Update(Database.Doris.SiteArea1dOriginalData existingEntity, Database.Doris.SiteArea1dOriginalData newEntity)
        {
            using (var db = new DorisContext())
            {
                newEntity.JobId = existingEntity.JobId;
                newEntity.AreaId = existingEntity.AreaId;
                newEntity.BranchId = existingEntity.BranchId;
                newEntity.CompanyId = existingEntity.CompanyId;
                newEntity.Serial = existingEntity.Serial;
                newEntity.Time = existingEntity.Time;
                newEntity.IsOperating = existingEntity.IsOperating;
                newEntity.IsSpecialOp = existingEntity.IsSpecialOp;
                newEntity.IsWeekDay = existingEntity.IsWeekDay;
                newEntity.OperateDate = existingEntity.OperateDate;
      
                // update the parent entity
                db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
                // save the changes
                db.SaveChanges();
            }

        }
        #endregion

        public List<Database.Doris.SiteArea1dOriginalData> GetWhere(Expression<Func<Database.Doris.SiteArea1dOriginalData, bool>> where)
        {
            List<Database.Doris.SiteArea1dOriginalData> result = new List<Database.Doris.SiteArea1dOriginalData>();
            using (var db = new DorisContext())
            {
                result = db.SiteArea1dOriginalData.Where(where).ToList();
            }
            return result;
        }
        public void Create(Database.Doris.SiteArea1dOriginalData entity)
        {
            using (var db = new DorisContext())
            {
                db.SiteArea1dOriginalData.Add(entity);
                db.SaveChanges();
            }
        }

        public void BulkCreateSiteArea1dOriginalData(List<Database.Doris.SiteArea1dOriginalData> model)
        {
            using (var db = new DorisContext())
            {
                // All items are queued on the context and written by one SaveChanges call. The
                // entity type for each item is taken from its runtime type.
                db.AddRange(model);
                db.SaveChanges();
            }
        }
    }
}
