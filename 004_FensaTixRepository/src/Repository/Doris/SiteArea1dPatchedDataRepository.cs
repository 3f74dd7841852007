/*
 * Queries and inserts SiteArea1dPatchedData rows, opening and disposing a DorisContext inside each
 * method so no tracked state carries over. The private Update keeps area, branch, company, serial,
 * time, operating flags and operate date from the existing row. Unlike the modified and original
 * variants, it does not protect JobId, so JobId can change along with the other columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.Database.RetailCamControlPanel;

namespace Repository.Doris
{
    public class SiteArea1dPatchedDataRepository
    {
        private readonly DorisContext db;

        public SiteArea1dPatchedDataRepository()
        {
        }

        #region Update

       
        /// <summary>
        /// Only these nine fields are copied from existingEntity before SetValues. JobId and any
        /// other properties take newEntity's values.
        /// </summary>
        void Update(Database.Doris.SiteArea1dPatchedData existingEntity, Database.Doris.SiteArea1dPatchedData newEntity)
        {
            using (var db = new DorisContext())
            {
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

        public List<Database.Doris.SiteArea1dPatchedData> GetWhere(Expression<Func<Database.Doris.SiteArea1dPatchedData, bool>> where)
        {
            List<Database.Doris.SiteArea1dPatchedData> result = new List<Database.Doris.SiteArea1dPatchedData>();
            using (var db = new DorisContext())
            {
                result = db.SiteArea1dPatchedData.Where(where).ToList();
            }
            return result;
        }
        public void Create(Database.Doris.SiteArea1dPatchedData entity)
        {
            using (var db = new DorisContext())
            {
                db.SiteArea1dPatchedData.Add(entity);
                db.SaveChanges();
            }
        }

        public void BulkCreateSiteArea1dPatchedData(List<Database.Doris.SiteArea1dPatchedData> model)
        {
            using (var db = new DorisContext())
            {
                // Rows are added through the context-level AddRange and saved together in a single
                // SaveChanges. Passing an empty list results in no writes.
                db.AddRange(model);
                db.SaveChanges();
            }
        }
    }
}
