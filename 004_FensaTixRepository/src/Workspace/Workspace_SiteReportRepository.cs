/*
 * Maintains site report rows identified by the three values BranchId, ServerGuid and ReportGuid.
 * Upsert and BulkUpdate both find the stored row by these three values on the shared context and
 * pass it to the private Update, which copies the incoming values onto it. If nothing matches,
 * Upsert inserts the report, while BulkUpdate skips it. Each write runs in its own transaction, so
 * a bulk update commits one report at a time.
 */
using FensaTix.Database.Workspace;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System;
using System.Transactions;
using FensaTix.Utility;

namespace FensaTix.Repository.Workspace
{
    public class Workspace_SiteReportRepository
    {
        #region public
        #region Constructor...
        private readonly WorkspaceContext db;

        public Workspace_SiteReportRepository()
        {
            db = new WorkspaceContext();
        }
        #endregion Constructor...



        #region one entity r/d
        private void Update(SiteReport existingEntity, SiteReport newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // Keeps the stored BranchId on newEntity. Both callers matched on BranchId, so the
            // value is already equal on those paths.
            newEntity.BranchId = existingEntity.BranchId;
            // Only properties whose values differ from the tracked row are marked modified and
            // written.
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
            transaction.Commit();
        }
        #endregion one entity r/d


        #region many entity r/d
        public List<SiteReport> GetWhere(Expression<Func<SiteReport, bool>> where)
        {
            var entity = db.SiteReport.Where(where).ToList();
            return entity;
        }
        public void Create(SiteReport entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.SiteReport.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        public void CreateRange(List<SiteReport> entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.SiteReport.AddRange(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        public void BulkUpdate(List<SiteReport> entityList)
        {
            // Each report runs its own query and its own transaction. If one Update throws,
            // reports earlier in the list stay committed and later ones are not processed.
            foreach (var entity in entityList)
            {
                // If no stored report matches, reportEntity is null and the report is skipped.
                var reportEntity = db.SiteReport.FirstOrDefault(x => entity.BranchId == x.BranchId && entity.ServerGuid == x.ServerGuid && entity.ReportGuid == x.ReportGuid);
                if (reportEntity != null)
                    Update(reportEntity, entity);
            }
        }

        /// <summary>
        /// Entities are deleted by their key; any not yet tracked by this context are attached and
        /// marked deleted first.
        /// </summary>
        public void DeleteRange(List<SiteReport> entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.SiteReport.RemoveRange(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        #endregion many entity r/d


        public void Upsert(SiteReport newEntity)
        {
            // A match needs all three values to be equal. A report with the same ReportGuid but
            // another BranchId counts as new and is inserted.
            var entity = db.SiteReport.FirstOrDefault(x => newEntity.BranchId == x.BranchId && newEntity.ServerGuid == x.ServerGuid && newEntity.ReportGuid == x.ReportGuid);
            //entity is null then just create the entity

            {
                if (entity == null)
                {
                    Create(newEntity);
                }
                else
                {
                    //else update exiting entity;
                    Update(entity, newEntity);
                }
            }

        }
        /// <summary>
        /// Works on a tracked row from GetWhere or on a detached instance that carries the key.
        /// </summary>
        public void Delete(SiteReport entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.SiteReport.Remove(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        #endregion public
    }
}
