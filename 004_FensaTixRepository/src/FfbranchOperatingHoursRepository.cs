using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;

namespace FensaTix.Repository
{
    /// <summary>
    /// Contains the repository for the FfbranchOperatingHours table
    /// </summary>
    public class FfbranchOperatingHoursRepository
    {
        /// <summary>
        /// Each repository owns its own context, so entities it loads are tracked only here.
        /// </summary>
        private readonly RetailCamControlPanelContext db;

        /// <summary>
        /// Constructor for the FfbranchOperatingHours Repository
        /// </summary>
        public FfbranchOperatingHoursRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        /// <summary>
        /// Updates two FfbranchOperatingHours objects
        /// </summary>
        /// <param name="existingEntity"></param>
        /// <param name="newEntity"></param>
        private void Update(FfbranchOperatingHours existingEntity, FfbranchOperatingHours newEntity)
        {
            // The transaction begins before the Id is copied, so every update runs inside a
            // transaction that is opened here.
            using var dbContextTransaction = db.Database.BeginTransaction();

            //We don't want to update the ID since the ID will change after the execution of this function.
            newEntity.Id = existingEntity.Id;
            // SetValues copies only scalar properties and marks changed ones modified; the Id is
            // already equal, so the key is left unchanged.
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            // Commit happens before SaveChanges, so the update itself is written outside the
            // transaction.
            dbContextTransaction.Commit();
            db.SaveChanges();
        }

        /// <summary>
        /// Create and FfbranchOperatingHour into the database.
        /// </summary>
        /// <param name="entity">FfbranchOperatingHour entity</param>
        public void Create(FfbranchOperatingHours entity)
        {
            // Each Create opens and commits its own transaction, so callers that loop over Create
            // get one transaction per row.
            using var dbContextTransaction = db.Database.BeginTransaction();
	        db.FfbranchOperatingHours.Add(entity);
	        db.SaveChanges();
	        dbContextTransaction.Commit();
        }

        /// <summary>
        /// Create multiple FfbranchOperatingHours into the database.
        /// </summary>
        /// <param name="entity">FfbranchOperatingHour entity</param>
        public void CreateRange(List<FfbranchOperatingHours> entity)
        {
            using var dbContextTransaction = db.Database.BeginTransaction();
            // All entities in the list are inserted by one SaveChanges inside one transaction, so
            // either all are written or the commit is never reached.
            db.FfbranchOperatingHours.AddRange(entity);
            db.SaveChanges();
            dbContextTransaction.Commit();
        }

        /// <summary>
        /// Delete FfbranchOperatingHours from the database.
        /// </summary>
        /// <param name="entity">FfbranchOperatingHour entity</param>
        public void DeleteRange(List<FfbranchOperatingHours> entity)
        {
            using var dbContextTransaction = db.Database.BeginTransaction();
            // Removes every listed entity in one SaveChanges; an empty list deletes nothing.
            db.FfbranchOperatingHours.RemoveRange(entity);
            db.SaveChanges();
            dbContextTransaction.Commit();
        }

        /// <summary>
        /// Update and FFBranchOperatingHours into the database or Create one if it doesn't exist
        /// </summary>
        /// <param name="newEntity"></param>
        public void Upsert(FfbranchOperatingHours newEntity)
        {
            // Matching is by Id only; no match sends the entity to Create, so a nonexistent Id is
            // inserted rather than rejected.
            var existingEntity = this.db.FfbranchOperatingHours.FirstOrDefault(x => x.Id == newEntity.Id);
            if (existingEntity == null)
            {
                this.Create(newEntity);
                return;
            }

            this.Update(existingEntity, newEntity);
        }

        /// <summary>
        /// Get a list of FfbranchOperatingHours by the branch ID
        /// </summary>
        /// <param name="branchId"></param>
        /// <returns>A list of FfbranchOperatingHours</returns>
        public List<FfbranchOperatingHours> GetManyByBranchId(long branchId)
        {
            return this.db.FfbranchOperatingHours.Where(x => x.BranchId == branchId).ToList();
        }

        /// <summary>
        /// Get a list of FFBranchOperatingHours by the area ID
        /// </summary>
        /// <param name="areaId"></param>
        /// <returns>A list of FFBranchOperatingHours</returns>
        public List<FfbranchOperatingHours> GetManyByAreaId(long areaId)
        {
            // Filters on AreaId rather than BranchId; the result is empty when no hours carry that
            // area.
            return this.db.FfbranchOperatingHours.Where(x => x.AreaId == areaId).ToList();
        }

        /// <summary>
        /// Get a list of FFBranchOperatingHours by a specifed add
        /// value for where clause query
        /// </summary>
        /// <param name="whereClause"></param>
        /// <returns></returns>
        public List<FfbranchOperatingHours> GetWhere(Expression<Func<FfbranchOperatingHours, bool>> whereClause)
        {
            // The expression is translated by Entity Framework, so it must use only members the
            // provider can turn into SQL.
            return this.db.FfbranchOperatingHours.Where(whereClause).ToList();
        }

        /// <summary>
        /// Bulk update of Ffbranch operating hours
        /// </summary>
        /// <param name="entityList"></param>
        public void BulkUpdate(List<FfbranchOperatingHours> entityList)
        {
            foreach (FfbranchOperatingHours entity in entityList)
            {
                // Each entity costs one query, so a list of n entities issues n lookups.
                var existingEntity =
                    db.FfbranchOperatingHours.FirstOrDefault(x => entity.Id == x.Id);

                // If no row has the entity's Id, existingEntity is null and Entry throws; rows
                // updated earlier in the loop stay saved.
                Update(existingEntity, entity);
            }
        }

        /// <summary>
        /// Bulk create of ffbranch operating hours
        /// </summary>
        /// <param name="entityList"></param>
        public void BulkCreate(List<FfbranchOperatingHours> entityList)
        {
            foreach (FfbranchOperatingHours entity in entityList)
            {
                // Rows are inserted one at a time, each with its own transaction, so a failure
                // partway leaves earlier rows stored.
                Create(entity);
            }
        }

        /// <summary>
        /// Bulk removal of ffbranch operating hours
        /// </summary>
        /// <param name="entityList"></param>
        public void BulkDelete(List<FfbranchOperatingHours> entityList)
        {
            // Unlike BulkCreate and BulkUpdate, all deletions share one transaction and one
            // SaveChanges.
            using var dbContextTransaction = db.Database.BeginTransaction();
            db.FfbranchOperatingHours.RemoveRange(entityList);
            db.SaveChanges();
            dbContextTransaction.Commit();
        }
    }
}
