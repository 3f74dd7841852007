using System;
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.RetailCamControlPanel;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;

namespace FensaTix.Repository
{
    /// <summary>
    /// Contains the repository for the FfbranchSpecialOperatingHours table
    /// </summary>
    public class FfbranchSpecialOperatingHoursRepository
    {
        /// <summary>
        /// Each repository owns its own context, so entities it loads are tracked only here.
        /// </summary>
        private readonly RetailCamControlPanelContext db;

        /// <summary>
        /// Constructor for the FfbranchSpecialOperatingHour Repository
        /// </summary>
        public FfbranchSpecialOperatingHoursRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        /// <summary>
        /// Updates two FfbranchSpecialOperatingHour objects
        /// </summary>
        /// <param name="existingEntity"></param>
        /// <param name="newEntity"></param>
        private void Update(FfbranchSpecialOperatingHours existingEntity, FfbranchSpecialOperatingHours newEntity)
        {
            using var dbContextTransaction = db.Database.BeginTransaction();

            //We don't want to update the ID since the ID will change after the execution of this function.
            newEntity.Id = existingEntity.Id;
            // SetValues copies scalar properties onto the tracked row; the Id was made equal just
            // above, so the key is left unchanged.
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            // Commit runs before SaveChanges, so the update is written outside the transaction.
            dbContextTransaction.Commit();
            db.SaveChanges();
        }

        /// <summary>
        /// Create and FfbranchSpecialOperatingHours into the database.
        /// </summary>
        /// <param name="entity">FfbranchSpecialOperatingHours entity</param>
        public void Create(FfbranchSpecialOperatingHours entity)
        {
            // Each call opens and commits its own transaction, so looping callers get one
            // transaction per row.
            using var dbContextTransaction = db.Database.BeginTransaction();
            db.FfbranchSpecialOperatingHours.Add(entity);
            db.SaveChanges();
            dbContextTransaction.Commit();
        }

        /// <summary>
        /// Create multiple FfbranchSpecialOperatingHours into the database.
        /// </summary>
        /// <param name="entity">FfbranchSpecialOperatingHourse entity</param>
        public void CreateRange(List<FfbranchSpecialOperatingHours> entity)
        {
            using var dbContextTransaction = db.Database.BeginTransaction();
            // All entities are inserted in one SaveChanges inside one transaction.
            db.FfbranchSpecialOperatingHours.AddRange(entity);
            db.SaveChanges();
            dbContextTransaction.Commit();
        }

        /// <summary>
        /// Delete multiple FfbranchSpecialOperatingHours from the database.
        /// </summary>
        /// <param name="entity">FfbranchSpecialOperatingHours entity</param>
        public void DeleteRange(List<FfbranchSpecialOperatingHours> entity)
        {
            using var dbContextTransaction = db.Database.BeginTransaction();
            // An empty list deletes nothing; the entities must be trackable by this context.
            db.FfbranchSpecialOperatingHours.RemoveRange(entity);
            db.SaveChanges();
            dbContextTransaction.Commit();
        }

        /// <summary>
        /// Update and FFBranchSpecialOperatingHours into the database or Create one if it doesn't exist
        /// </summary>
        /// <param name="newEntity"></param>
        public void Upsert(FfbranchSpecialOperatingHours newEntity)
        {
            // Matching is by Id only; no match sends the entity to Create.
            var existingEntity = db.FfbranchSpecialOperatingHours.FirstOrDefault(x => x.Id == newEntity.Id);
            if (existingEntity == null)
            {
                this.Create(newEntity);
                return;
            }

            this.Update(existingEntity, newEntity);
        }

        /// <summary>
        /// Get a list of FFBranchSpecialOperatingHours by the branch ID
        /// </summary>
        /// <param name="branchId"></param>
        /// <returns>A list of FfbranchSpecialOperatingHours</returns>
        public List<FfbranchSpecialOperatingHours> GetManyByBranchId(long branchId)
        {
            // Returns an empty list when the branch has no special hours.
            return this.db.FfbranchSpecialOperatingHours.Where(x => x.BranchId == branchId).ToList();
        }

        /// <summary>
        /// Return multiple ffbranch_special_operating hours by a specified
        /// where clause query
        /// </summary>
        /// <param name="whereClause"></param>
        /// <returns></returns>
        public List<FfbranchSpecialOperatingHours> GetWhere(Expression<Func<FfbranchSpecialOperatingHours, bool>> whereClause)
        {
            // The expression is translated to SQL, so it can use only members the provider
            // supports.
            return db.FfbranchSpecialOperatingHours.Where(whereClause).ToList();
        }

        /// <summary>
        /// Bulk update of ffbranch special operating hours
        /// </summary>
        /// <param name="entityList"></param>
        public void BulkUpdate(List<FfbranchSpecialOperatingHours> entityList)
        {
            foreach (FfbranchSpecialOperatingHours entity in entityList)
            {
                // One query per entity, so n entities mean n lookups.
                var existingEntity =
                    db.FfbranchSpecialOperatingHours.FirstOrDefault(x => entity.Id == x.Id);

                // A null existingEntity for an unknown Id makes Entry throw; rows updated before
                // it stay saved.
                Update(existingEntity, entity);
            }
        }

        /// <summary>
        /// Deletes a ffbranch special operating hour record
        /// </summary>
        /// <param name="entity"></param>
        public void Delete(FfbranchSpecialOperatingHours entity)
        {
            using var dbContextTransaction = db.Database.BeginTransaction();
            // Remove expects an entity this context can track; an untracked instance is attached
            // and deleted by key.
            db.FfbranchSpecialOperatingHours.Remove(entity);
            db.SaveChanges();
            dbContextTransaction.Commit();
        }

        /// <summary>
        /// Bulk create of ffbranch special operating hours
        /// </summary>
        /// <param name="entityList"></param>
        public void BulkCreate(List<FfbranchSpecialOperatingHours> entityList)
        {
            foreach (FfbranchSpecialOperatingHours entity in entityList)
            {
                // Rows are inserted one by one with separate transactions, so a failure leaves
                // earlier rows stored.
                Create(entity);
            }
        }
    }
}
