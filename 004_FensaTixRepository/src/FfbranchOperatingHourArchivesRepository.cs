using System.Linq;
using FensaTix.Database.RetailCamControlPanel;
using System.Collections.Generic;

namespace FensaTix.Repository
{
    /// <summary>
    /// Contains the repository for the FFBranchOperatingHourArchives table
    /// </summary>
    public class FfbranchOperatingHourArchivesRepository
    {
        /// <summary>
        /// Each repository owns its own context, so entities loaded here are tracked only by this
        /// instance and are not visible to other repositories.
        /// </summary>
        private readonly RetailCamControlPanelContext db;

        /// <summary>
        /// Constructor for the FFBranchOperatingHourArchives Repository
        /// </summary>
        public FfbranchOperatingHourArchivesRepository()
        {
            // A new context is created per repository instance and never disposed by the code
            // shown.
            db = new RetailCamControlPanelContext();
        }

        /// <summary>
        /// Updates two FFBranchOperatingHourArchive objects
        /// </summary>
        /// <param name="existingEntity"></param>
        /// <param name="newEntity"></param>
        private void Update(FfbranchOperatingHourArchives existingEntity, FfbranchOperatingHourArchives newEntity)
        {
            using var dbContextTransaction = db.Database.BeginTransaction();

            //We don't want to update the ID since the ID will change after the execution of this function.
            newEntity.Id = existingEntity.Id;
            // SetValues copies scalar values from newEntity onto the tracked entity; only
            // properties that differ are marked modified, so navigation properties are not copied.
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            // The transaction is committed before SaveChanges, so the write that follows runs
            // outside it.
            dbContextTransaction.Commit();
            db.SaveChanges();
        }

        /// <summary>
        /// Create and FFBranchOperatinghourArchive into the database.
        /// </summary>
        /// <param name="entity">FFBranchOperatingHourArchive entity</param>
        public void Create(FfbranchOperatingHourArchives entity)
        {
            // Add, save and commit happen in that order, so the insert is visible only after
            // Commit; a throw in SaveChanges leaves the transaction uncommitted.
            using var dbContextTransaction = db.Database.BeginTransaction();
            db.FfbranchOperatingHourArchives.Add(entity);
            db.SaveChanges();
            dbContextTransaction.Commit();
        }

        /// <summary>
        /// Create mutiple FFBranchOperatingHourArchive into the database.
        /// </summary>
        /// <param name="entity">FFBranchOperatingHourArchive multiple entity</param>
        public void CreateRange(List<FfbranchOperatingHourArchives> entity)
        {
            using var dbContextTransaction = db.Database.BeginTransaction();
            // An empty list adds nothing and SaveChanges writes no rows.
            db.FfbranchOperatingHourArchives.AddRange(entity);
            db.SaveChanges();
            dbContextTransaction.Commit();
        }

        /// <summary>
        /// Delete a collection of FFBranchOperatingHourArchive in the database.
        /// </summary>
        /// <param name="entity">FFBranchOperatingHourArchives entity</param>
        public void DeleteRange(List<FfbranchOperatingHourArchives> entity)
        {
            using var dbContextTransaction = db.Database.BeginTransaction();
            // RemoveRange expects entities this context can track; instances attached here are
            // marked deleted and removed on SaveChanges.
            db.FfbranchOperatingHourArchives.RemoveRange(entity);
            db.SaveChanges();
            dbContextTransaction.Commit();
        }

        /// <summary>
        /// Update and FFBranchOperatingHourArchive into the database or Create one if it doesn't exist
        /// </summary>
        /// <param name="newEntity"></param>
        public void Upsert(FfbranchOperatingHourArchives newEntity)
        {
            // Lookup is by Id only; an Id that matches no row, such as zero for a new entity,
            // takes the Create path.
            var existingEntity = this.db.FfbranchOperatingHourArchives.FirstOrDefault(x => x.Id == newEntity.Id);
            if (existingEntity == null)
            {
                this.Create(newEntity);
                return;
            }

            // Reached only when a row with the same Id exists; its values are overwritten with
            // those of newEntity.
            this.Update(existingEntity, newEntity);
        }

        /// <summary>
        /// Get a list of FFBranchOperatingHourArchive by the branch ID
        /// </summary>
        /// <param name="branchId"></param>
        /// <returns>A list of FFBranchOperatingHourArchive</returns>
        public List<FfbranchOperatingHourArchives> GetManyByBranchId(long branchId)
        {
            // Returns an empty list when the branch has no archived hours.
            return this.db.FfbranchOperatingHourArchives.Where(x => x.BranchId == branchId).ToList();
        }
    }
}
