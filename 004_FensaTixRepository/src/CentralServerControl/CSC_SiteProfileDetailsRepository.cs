using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FensaTix.Repository.CentralServerControl
{
    /// <summary>
    /// Repository class for SiteProfileDetails entity
    /// </summary>
    public class CSC_SiteProfileDetailsRepository
    {
        /// <summary>
        /// This context is never disposed, so its tracked entities live as long as the repository
        /// does.
        /// </summary>
        private readonly RetailCamControlPanelContext db;
        /// <summary>
        /// Constructor to init read / write models
        /// </summary>
        public CSC_SiteProfileDetailsRepository()
        {
            // Each repository instance owns its own context, so entities loaded here are tracked
            // only by this instance and cannot be passed to another repository's Update or
            // DeleteRange.
            db = new RetailCamControlPanelContext();
        }

        /// <summary>
        /// Update the existing entity
        /// </summary>
        /// <param name="existingEntity"></param>
        /// <param name="newEntity"></param>
        void Update(SiteProfileDetails existingEntity, SiteProfileDetails newEntity)
        {
            // The transaction is opened before values are copied, so the commit that follows
            // covers only the work that was already sent to the database at that moment.
            using var trans = db.Database.BeginTransaction();
            // The key of the incoming object is overwritten with the tracked key, so SetValues
            // never tries to change the primary key of the tracked entity.
            newEntity.Id = existingEntity.Id;

            //Update the existing entity with new values
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);

            trans.Commit();
            db.SaveChanges();
        }

        /// <summary>
        /// Used to create a new entity in database
        /// </summary>
        /// <param name="entity"></param>
        public void Create(SiteProfileDetails entity)
        {
            using var trans = db.Database.BeginTransaction();
            //Create a new object
            db.SiteProfileDetails.Add(entity);
            db.SaveChanges();

            trans.Commit();
        }


        /// <summary>
        /// BulkInsert of Site Profiles
        /// </summary>
        /// <param name="entity"></param>
        public void CreateRange(List<SiteProfileDetails> entity)
        {
            using var trans = db.Database.BeginTransaction();

            // The entities must carry their own Ids, because unlike the billing repositories
            // nothing assigns one here.
            db.SiteProfileDetails.AddRange(entity);
            db.SaveChanges();
            trans.Commit();
        }

        /// <summary>
        /// Bulk update the site profiles provided
        /// </summary>
        /// <param name="entityList"></param>
        public void BulkUpdate(List<SiteProfileDetails> entityList)
        {
            foreach (var item in entityList)
            {
                // If no row matches, the item is skipped.
                SiteProfileDetails existing = db.SiteProfileDetails.FirstOrDefault(x => item.Id == x.Id);
                if (existing == null)
                {
                    continue;
                }
                Update(existing, item);
            }
        }

        /// <summary>
        /// Delete the specified entities
        /// </summary>
        /// <param name="entity"></param>
        public void DeleteRange(List<SiteProfileDetails> entity)
        {
            using var trans = db.Database.BeginTransaction();

            // Entities that are not tracked are attached and marked Deleted, so only their keys
            // need to be set.
            db.SiteProfileDetails.RemoveRange(entity);

            db.SaveChanges();
            trans.Commit();   
        }
        

        /// <summary>
        /// Update if exists else insert
        /// </summary>
        /// <param name="newEntity"></param>
        public void Upsert(SiteProfileDetails newEntity)
        {
            // An Id that is not yet stored, including the default value, falls through to Create,
            // so the caller's Id is inserted as given.
            SiteProfileDetails existingEntity = db.SiteProfileDetails.FirstOrDefault(x => x.Id == newEntity.Id);
            
            
            if (existingEntity == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }
        }


        /// <summary>
        /// Get a list of matching entities based on the where clause
        /// </summary>
        /// <param name="whereClause"></param>
        /// <returns></returns>
        public List<SiteProfileDetails> GetWhere(System.Linq.Expressions.Expression<Func<SiteProfileDetails, bool>> whereClause)
        {
            return db.SiteProfileDetails.Where(whereClause).ToList();
        }


        /// <summary>
        /// Get all records
        /// </summary>
        /// <returns></returns>
        public List<SiteProfileDetails> GetAll()
        {
            return db.SiteProfileDetails.ToList();
        }

        /// <summary>
        /// Get a particular site profile for edit/delete
        /// </summary>
        /// <param name="branchId"></param>
        public SiteProfileDetails GetOneById(long branchId)
        {
            // Returns null when no site profile has this Id.
            return db.SiteProfileDetails.FirstOrDefault(branch => branch.Id == branchId);
        }
    }
}
