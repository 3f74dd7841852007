using FensaTix.Database.CentralServerControl;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace FensaTix.Repository
{
    /// <summary>
    /// Holds one context for its lifetime; rows returned by GetOne stay tracked and can be passed
    /// to Update.
    /// </summary>
    public class ProjectManagementDetailsRepository
    {
        private readonly CentralServerControlContext db;

        public ProjectManagementDetailsRepository()
        {
            db = new CentralServerControlContext();
        }

        /// <summary>
        /// This method is used to insert ProjectManagementDetails entity into the database.
        /// </summary>
        /// <param name="entity">ProjectManagementDetails entity that we have to create.</param>
        /// <returns>Id of the created entity</returns>
        public long Create(ProjectManagementDetails entity)
        {
            // The using block disposes the transaction on exit, including when SaveChanges throws.
            using (var transaction = db.Database.BeginTransaction())
            {
                db.ProjectManagementDetails.Add(entity);
                db.SaveChanges();
                transaction.Commit();

                // Read after SaveChanges so a store-generated Id is already filled in.
                return entity.Id;
            }
        }


        /// <summary>
        /// This method is used to update ProjectManagementDetails into the database.
        /// </summary>
        /// <param name="existingEntity">ProjectManagementDetails that we have to update.</param>
        /// <param name="newEntity">ProjectManagementDetails holding the new values.</param>
        public void Update(ProjectManagementDetails existingEntity, ProjectManagementDetails newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // Id is copied from the stored row so SetValues keeps the key; all other properties
            // come from newEntity, including nulls.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }


        /// <summary>
        /// This method is used to get ProjectManagementDetails by server and branch from the database.
        /// </summary>
        /// <param name="serverGuid">Server of the entity.</param>
        /// <param name="branchId">Branch of the entity.</param>
        /// <returns>ProjectManagementDetails or null if not found</returns>
        public ProjectManagementDetails GetOne(string serverGuid, long branchId)
        {
            // Both ServerGuid and BranchId must match; returns null if none does and the first row
            // if several do.
            return db.ProjectManagementDetails.Where(x => x.ServerGuid == serverGuid && x.BranchId == branchId).FirstOrDefault();
        }

    }
}
