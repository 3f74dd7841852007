/*
 * Reads and inserts SiteArea1hModifiedData rows. Each method creates its own DorisContext and
 * disposes it once its query or save is done, so results are untracked. The private Update treats
 * JobId, area, branch, company, serial, time, operating flags and operate date as fixed, and takes
 * all other column values from the replacement entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.Database.RetailCamControlPanel;

namespace Repository.Doris
{
    public class SiteArea1hModifiedDataRepository
    {
        private readonly DorisContext db;

        public SiteArea1hModifiedDataRepository()
        {
        }

        #region Update

       
        /// <summary>
        /// Copying the fixed fields onto newEntity before SetValues means those fields end up equal
        /// to what existingEntity already held, so only the remaining properties are replaced.
        /// </summary>
        void Update(Database.Doris.SiteArea1hModifiedData existingEntity, Database.Doris.SiteArea1hModifiedData newEntity)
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

        public List<Database.Doris.SiteArea1hModifiedData> GetWhere(Expression<Func<Database.Doris.SiteArea1hModifiedData, bool>> where)
        {
            List<Database.Doris.SiteArea1hModifiedData> result = new List<Database.Doris.SiteArea1hModifiedData>();
            using (var db = new DorisContext())
            {
                result = db.SiteArea1hModifiedData.Where(where).ToList();
            }
            return result;
        }
        public void Create(Database.Doris.SiteArea1hModifiedData entity)
        {
            using (var db = new DorisContext())
            {
                db.SiteArea1hModifiedData.Add(entity);
                db.SaveChanges();
            }
        }

        public void BulkCreateSiteArea1hModifiedData(List<Database.Doris.SiteArea1hModifiedData> model)
        {
            using (var db = new DorisContext())
            {
                // The whole list is staged with AddRange and written by one SaveChanges. The
                // entity set is inferred from each object's type.
                db.AddRange(model);
                db.SaveChanges();
            }
        }
    }
}
