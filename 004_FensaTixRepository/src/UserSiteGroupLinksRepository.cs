/*
 * Reads and writes UserSiteGroupLinks rows through one RetailCamControlPanelContext that the
 * repository creates and keeps. Single writes and the bulk insert and delete each run in one
 * transaction with one SaveChanges, committed after the save succeeds. BulkUpdate calls the
 * private Update once per link, so each link is saved and committed separately. Upsert chooses by
 * Id between Create and Update. GetOneById throws when the Id is missing, while the filtered
 * single lookup returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.Database.RetailCamControlPanel;
using Microsoft.EntityFrameworkCore.Storage;

namespace FensaTix.Repository
{
    public class UserSiteGroupLinksRepository
    {
        private readonly RetailCamControlPanelContext db;
        public UserSiteGroupLinksRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        #region Private

        /// <summary>
        /// Copies newEntity's scalar values onto the tracked row and saves them in one committed
        /// transaction.
        /// </summary>
        private void Update(UserSiteGroupLinks existingEntity, UserSiteGroupLinks newEntity)
        {
            using (IDbContextTransaction dbTransaction = db.Database.BeginTransaction())
            {
                // Keeps the tracked key unchanged, since SetValues copies every scalar property,
                // key included.
                newEntity.Id = existingEntity.Id;
                db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
                db.SaveChanges();
                dbTransaction.Commit();
            }
        }
        #endregion


        public List<UserSiteGroupLinks> GetWhere(Expression<Func<UserSiteGroupLinks, bool>> where)
        {
            return db.UserSiteGroupLinks.Where(where).ToList();
        }

        /// <summary>
        /// Returns the first link matching the filter, or null if none match.
        /// </summary>
        public UserSiteGroupLinks GetSiteGroupLink(Expression<Func<UserSiteGroupLinks, bool>> where)
        {
            return db.UserSiteGroupLinks.Where(where).FirstOrDefault();
        }

        /// <summary>
        /// Runs the same query as GetWhere.
        /// </summary>
        public List<UserSiteGroupLinks> GetUserSiteGroupLinks(Expression<Func<UserSiteGroupLinks, bool>> where)
        {
            return db.UserSiteGroupLinks.Where(where).ToList();
        }

        public void Create(UserSiteGroupLinks entity)
        {
            using (IDbContextTransaction dbTransaction = db.Database.BeginTransaction())
            {
                db.UserSiteGroupLinks.Add(entity);
                db.SaveChanges();
                dbTransaction.Commit();
            }
        }

        /// <summary>
        /// Every link in the list is inserted in one SaveChanges under one transaction, so a
        /// failure inserts none of them.
        /// </summary>
        public void BulkCreate(List<UserSiteGroupLinks> entityList)
        {
            using (IDbContextTransaction dbTransaction = db.Database.BeginTransaction())
            {
                db.UserSiteGroupLinks.AddRange(entityList);
                db.SaveChanges();
                dbTransaction.Commit();
            }
        }

        /// <summary>
        /// Each link gets its own lookup and its own transaction through Update. If link three of
        /// five fails, links one and two stay committed.
        /// </summary>
        public void BulkUpdate(List<UserSiteGroupLinks> entityList)
        {
            foreach (var entity in entityList)
            {
                // If no row matches a link's Id, that link is skipped.
                var existingEntity = db.UserSiteGroupLinks.FirstOrDefault(x => entity.Id == x.Id);
                if (existingEntity == null)
                {
                    continue;
                }
                Update(existingEntity, entity);
            }

        }

        /// <summary>
        /// The whole list is deleted in one save and one transaction, so a failure removes none of
        /// the rows.
        /// </summary>
        public void BulkDelete(List<UserSiteGroupLinks> entityList)
        {
            using (IDbContextTransaction dbTransaction = db.Database.BeginTransaction())
            {
                db.UserSiteGroupLinks.RemoveRange(entityList);
                db.SaveChanges();
                dbTransaction.Commit();
            }
        }

        public long CreateAndReturnId(UserSiteGroupLinks entity)
        {
            // Returns the Id as it stands after Create's SaveChanges, which includes a
            // database-generated key if the model uses one.
            Create(entity);
            return entity.Id;
        }

        /// <summary>
        /// An unmatched Id is inserted, and a matched one is updated through the tracked row.
        /// </summary>
        public void Upsert(UserSiteGroupLinks newEntity)
        {
            var existingEntity = db.UserSiteGroupLinks.FirstOrDefault(x => newEntity.Id == x.Id);
            if (existingEntity == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }
        }

        public List<UserSiteGroupLinks> GetAll()
        {
            return db.UserSiteGroupLinks.ToList();
        }

        public UserSiteGroupLinks GetOneById(long id)
        {
            // Unlike the lookups that return null, First throws InvalidOperationException when no
            // link has this Id.
            return db.UserSiteGroupLinks.First(area => area.Id == id);
        }
    }
}
