/*
 * Manages DeviceReport rows in the Workspace database, finding a row by the combination of device
 * serial, server guid and report guid. All methods share one WorkspaceContext created with the
 * repository, and each write runs in its own transaction that is committed after SaveChanges.
 * Upsert and BulkUpdate both find the existing row by those three values and pass it to the
 * private Update. Update copies every value from the new object onto the tracked row.
 */
using FensaTix.Database.Workspace;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository.Workspace
{
    public class Workspace_DeviceReportRepository
    {
        private readonly WorkspaceContext db;
        public Workspace_DeviceReportRepository()
        {
            this.db = new WorkspaceContext();
        }

        private void Update(DeviceReport existingEntity, DeviceReport newEntity)
        {
            using var transaction = this.db.Database.BeginTransaction();
            // Only DeviceSerial is copied back before SetValues, so ServerGuid and ReportGuid come
            // from newEntity; they equal the stored values because both callers matched on all
            // three.
            newEntity.DeviceSerial = existingEntity.DeviceSerial;
            this.db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            this.db.SaveChanges();
            transaction.Commit();
        }

        public System.Collections.Generic.List<DeviceReport> GetWhere(Expression<Func<DeviceReport, bool>> where)
        {
            return this.db.DeviceReport.Where(where).ToList();
        }

        public void Create(DeviceReport entity)
        {
            using var transaction = this.db.Database.BeginTransaction();
            this.db.DeviceReport.Add(entity);
            this.db.SaveChanges();
            transaction.Commit();
        }

        public void CreateRange(System.Collections.Generic.List<DeviceReport> entity)
        {
            using var transaction = this.db.Database.BeginTransaction();
            this.db.DeviceReport.AddRange(entity);
            this.db.SaveChanges();
            transaction.Commit();
        }

        /// <summary>
        /// Each item goes through its own Update with its own transaction, so an exception partway
        /// keeps earlier items committed; for example, if the fourth of five items fails, the first
        /// three stay saved and the fifth is never tried.
        /// </summary>
        public void BulkUpdate(System.Collections.Generic.List<DeviceReport> entityList)
        {
            foreach (var entity in entityList)
            {
                // If no row matches the three keys, the lookup returns null and the item is skipped.
                var deviceReport = this.db.DeviceReport.FirstOrDefault(x => entity.DeviceSerial == x.DeviceSerial && entity.ServerGuid == x.ServerGuid && entity.ReportGuid == x.ReportGuid);
                if (deviceReport == null)
                {
                    continue;
                }
                Update(deviceReport, entity);
            }
        }

        public void DeleteRange(System.Collections.Generic.List<DeviceReport> entity)
        {
            using var transaction = this.db.Database.BeginTransaction();
            // Untracked items are attached and marked deleted, so each needs its key values set;
            // all are removed in one save.
            this.db.DeviceReport.RemoveRange(entity);
            this.db.SaveChanges();
            transaction.Commit();
        }

        public void Upsert(DeviceReport newEntity)
        {
            // All three values must match, so a report with a new ReportGuid for a known device
            // and server takes the Create branch and becomes a second row.
            var entity = this.db.DeviceReport.FirstOrDefault(x => newEntity.DeviceSerial == x.DeviceSerial && newEntity.ServerGuid == x.ServerGuid && newEntity.ReportGuid == x.ReportGuid);
            if (entity == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(entity, newEntity);
            }
        }

        public void Delete(DeviceReport entity)
        {
            using var transaction = this.db.Database.BeginTransaction();
            // If the row no longer exists, SaveChanges throws because no row was affected, and the
            // transaction is not committed.
            this.db.DeviceReport.Remove(entity);
            this.db.SaveChanges();
            transaction.Commit();
        }
    }
}
