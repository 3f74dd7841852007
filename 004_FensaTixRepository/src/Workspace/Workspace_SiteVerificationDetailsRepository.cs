/*
 * Reads and writes site verification detail rows. Unlike the other workspace repositories it opens
 * a new WorkspaceContext in each method and disposes it before returning, so the entities it
 * returns are no longer tracked. Upsert's lookup and its later write run on separate contexts.
 * Create writes insert failures to a log file and then rethrows, and CreateAndReturnId and
 * CreateAndReturnEntity build on it.
 */
using FensaTix.Database.Workspace;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System;
using System.Transactions;
using FensaTix.Utility;
using Microsoft.EntityFrameworkCore;

namespace FensaTix.Repository.Workspace
{
    public class Workspace_SiteVerificationDetailsRepository
    {
        #region Constructor...
        /// <summary>
        /// No state is held; each method owns the lifetime of its own context.
        /// </summary>
        public Workspace_SiteVerificationDetailsRepository()
        {
        }
        #endregion Constructor...

        #region entity r/u/d

        #region one entity r/d
        /// <summary>
        /// DbSet.Update attaches newEntity to a fresh context and marks all its properties
        /// modified, so SaveChanges writes every column of the row that has its key.
        /// </summary>
        private void Update(SiteVerificationDetails existingEntity, SiteVerificationDetails newEntity)
        {
            using (var db = new WorkspaceContext())
            {
                db.SiteVerificationDetails.Update(newEntity);
                db.SaveChanges();
            }
        }
        #endregion one entity r/d

        #region many entity r/d
        public List<SiteVerificationDetails> GetAll()
        {
            List<SiteVerificationDetails> entity = new List<SiteVerificationDetails>();

            using (var db = new WorkspaceContext())
            {
                // ToList runs inside the using block because the context is disposed right after
                // it. A deferred query returned past that point would fail when enumerated.
                entity = db.SiteVerificationDetails.ToList();
            }
            return entity;
        }
        public List<SiteVerificationDetails> GetWhere(Expression<Func<SiteVerificationDetails, bool>> where)
        {
            List<SiteVerificationDetails> entity = new List<SiteVerificationDetails>();

            using (var db = new WorkspaceContext())
            {
                // Same pattern as GetAll: the filter is translated and run before the context is
                // disposed.
                entity = db.SiteVerificationDetails.Where(where).ToList();
            }
            return entity;
        }
        #endregion many entity r/d

        #endregion entity r/u/d

        #region one entity c
        /// <summary>
        /// Insert failures are caught and written to a log file, then thrown again so callers
        /// can tell a save failed.
        /// </summary>
        public void Create(SiteVerificationDetails entity)
        {           
            // The timestamp is taken before the try so the log file name shows when the insert was
            // tried. Underscores stand in for colons, which Windows file names do not allow.
            string dateTimeString = DateTime.UtcNow.ToString("yyyy-MM-dd HH_mm_ss");
            try
            {
                using (var dbContext = new WorkspaceContext())
                {
                    dbContext.SiteVerificationDetails.Add(entity);
                    dbContext.Entry(entity).State = EntityState.Added;
                    dbContext.SaveChanges();
                }
                
            }
            catch (Exception ex)
            {
                // The file name joins ServerGuid, BranchId and the UTC time. For example, a
                // failure on BranchId 12 gives a name ending in _12_, then the timestamp and .txt.
                // The entity and the exception are serialized into the log text.
                TORTELIOUtility.WriteLogs("entity : " + entity.Serialize() + "ex : " + ex.Serialize(), "MiscLogs\\", "Workspace_SiteVerificationDetailsRepository-Create " + entity.ServerGuid + "_" + entity.BranchId + "_" + dateTimeString + ".txt", true);
                // A bare throw passes the original exception up with its stack trace.
                throw;
            }
        }
        #endregion one entity c

        #region public members...
        #region one entity r
        /// <summary>
        /// A failed insert throws from Create, so no Id is returned in that case.
        /// </summary>
        public long CreateAndReturnId(SiteVerificationDetails entity)
        {
            Create(entity);
            // Id is read from the same instance after the insert. It holds a database-generated
            // key only if the store generates one, because SaveChanges writes such values back.
            return entity.Id;
        }
        public SiteVerificationDetails CreateAndReturnEntity(SiteVerificationDetails entity)
        {
            Create(entity);
            return entity;
        }

        public void Upsert(SiteVerificationDetails newEntity)
        {
            // The new instance is replaced by the lookup and becomes null when no row has
            // newEntity.Id.
            SiteVerificationDetails entity = new SiteVerificationDetails();
            using (var db = new WorkspaceContext())
            {
                // The context is disposed right after the lookup, so the row found is detached,
                // and the update path writes newEntity on a new context.
                entity = db.SiteVerificationDetails.FirstOrDefault(x => newEntity.Id == x.Id);
            }
            //entity is null then just create the entity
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
        public SiteVerificationDetails GetOneById(long id)
        {
            SiteVerificationDetails result = new SiteVerificationDetails();

            using (var db = new WorkspaceContext())
            {
                
                // Returns null when no row has that id.
                result = db.SiteVerificationDetails.Where(s => s.Id == id).FirstOrDefault();
               
            }
            return result;
        }
        public SiteVerificationDetails GetOneBySiteId(long siteId)
        {
            SiteVerificationDetails result = new SiteVerificationDetails();

            using (var db = new WorkspaceContext())
            {

                // BranchId is matched against siteId. If one branch has several rows,
                // FirstOrDefault returns whichever the database yields first, because no order is
                // given.
                result = db.SiteVerificationDetails.Where(s => s.BranchId == siteId).FirstOrDefault();

            }
            return result;
        }
        public void Delete(SiteVerificationDetails entity)
        {
            using (var db = new WorkspaceContext())
            {
                // Remove on a fresh context attaches the entity and marks it deleted, so the row
                // is removed by its key even though it was loaded on another context.
                db.SiteVerificationDetails.Remove(entity);
                db.SaveChanges();
            }
        }
        #endregion one entity r
        #endregion public members...
    }
}
