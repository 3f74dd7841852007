using System;
using Microsoft.EntityFrameworkCore;
using FensaTix.Database.RetailCamControlPanel;
using System.Linq;
using FensaTix.Utility;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    /// <summary>
    /// Repository for FfbranchSummaryHourlyReports; only CreateRange catches and logs failures, the
    /// other methods let exceptions propagate.
    /// </summary>
    public class FfbranchSummaryHourlyReportRepository
    {
        private readonly RetailCamControlPanelContext db;

        /// <summary>
        /// Constructor for the FfbranchSummaryHourlyReport Repository
        /// </summary>
        public FfbranchSummaryHourlyReportRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        /// <summary>
        /// Updates two FfbranchSummaryHourlyReports objects
        /// </summary>
        /// <param name="existingEntity"></param>
        /// <param name="newEntity"></param>
        private void Update(FfbranchSummaryHourlyReports existingEntity, FfbranchSummaryHourlyReports newEntity)
        {
            // The transaction begins before the Id is copied from the existing row.
            using var dbContextTransaction = db.Database.BeginTransaction();

            //We don't want to update the ID since the ID will change after the execution of this function.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            // Commit precedes SaveChanges, so the update is written outside the transaction.
            dbContextTransaction.Commit();
            db.SaveChanges();
        }

        /// <summary>
        /// Create and FFBranchSummaryHourlyReport into the database.
        /// </summary>
        /// <param name="entity">FFBranchSummaryHourlyReport entity</param>
        public void Create(FfbranchSummaryHourlyReports entity)
        {
            using var dbContextTransaction = db.Database.BeginTransaction();
            db.FfbranchSummaryHourlyReports.Add(entity);

            // SaveChanges fills a store-generated Id on the entity, which CreateAndReturnId then
            // reads.
            db.SaveChanges();
            dbContextTransaction.Commit();
        }

        /// <summary>
        /// Create and FFBranchSummaryHourlyReport into the database.
        /// </summary>
        /// <param name="entity">FFBranchSummaryHourlyReport entity</param>
        public long CreateAndReturnId(FfbranchSummaryHourlyReports entity)
        {
            Create(entity);
            // The Id is valid only because Create has already saved the entity.
            return entity.Id;
        }

        /// <summary>
        /// Create  FfbranchSummaryHourlyReports into the database.
        /// </summary>
        /// <param name="entity"></param>
        public void CreateRange(List<FfbranchSummaryHourlyReports> entity)
        {
            var dbContextTransaction = db.Database.BeginTransaction();
            try
            {
                db.FfbranchSummaryHourlyReports.AddRange(entity);
                // BulkSaveChanges comes from Z.EntityFramework.Extensions and writes the whole
                // range in one batched save inside the open transaction.
                db.BulkSaveChanges();
                dbContextTransaction.Commit();
            }
            catch (Exception exception)
            {
                // Disposing without Commit rolls the transaction back, so no row of the range is
                // kept.
                dbContextTransaction.Dispose();
                foreach (var item in entity)
                {
                    db.Entry(item).State = EntityState.Detached;
                }

                // The exception is logged and then rethrown so callers can tell the save
                // failed; the log holds the message, details and the serialized entities.
                TORTELIOUtility.WriteLogs(exception.Message + "  | " + exception.GetExceptionDetails() + " | " + JsonConvert.SerializeObject(entity),
                                                                 "MiscLogs\\",
                    "FfbranchSummaryHourlyReportRepository_CreateRange-" + TORTELIOUtility.ConvertToTimestamp(DateTime.UtcNow) + ".txt", true);
                throw;
            }
        }

        /// <summary>
        /// Delete a collection of FFBranchSummaryHourlyReport in the database.
        /// </summary>
        /// <param name="entity">FFBranchSummaryHourlyReport entity</param>
        public void DeleteRange(List<FfbranchSummaryHourlyReports> entity)
        {
            using var dbContextTransaction = db.Database.BeginTransaction();
            // An empty list deletes nothing.
            db.FfbranchSummaryHourlyReports.RemoveRange(entity);
            db.SaveChanges();
            dbContextTransaction.Commit();
        }

        /// <summary>
        /// Update and FFBranchSummaryHourlyReport into the database or Create one if it doesn't exist
        /// </summary>
        /// <param name="newEntity"></param>
        public void Upsert(FfbranchSummaryHourlyReports newEntity)
        {
            // Matching is by Id only; no match sends the entity to Create.
            var existingEntity = db.FfbranchSummaryHourlyReports.FirstOrDefault(x => x.Id == newEntity.Id);
            if (existingEntity == null)
            {
                this.Create(newEntity);
                return;
            }

            this.Update(existingEntity, newEntity);
        }

        /// <summary>
        /// Gets the according FfbrancheSummaryHourlyReports based upon the where expression provided.
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public List<FfbranchSummaryHourlyReports> GetMany(Expression<Func<FfbranchSummaryHourlyReports, bool>> where)
        {
            // Returns an empty list when no report matches the expression.
            return this.db.FfbranchSummaryHourlyReports.Where(where).ToList();
        }
    }
}
