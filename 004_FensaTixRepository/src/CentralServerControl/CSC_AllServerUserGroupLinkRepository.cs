/*
 * Lists, filters, inserts and deletes AllServerUserGroupLinks rows, all against a single
 * RetailCamControlPanelContext held for the repository's lifetime.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository.CentralServerControl
{
    public class CSC_AllServerUserGroupLinkRepository
    {

        readonly RetailCamControlPanelContext db;

        public CSC_AllServerUserGroupLinkRepository()
        {
            db = new RetailCamControlPanelContext();
        }
        public List<AllServerUserGroupLinks> GetAll()
        {
            return db.AllServerUserGroupLinks.ToList();
        }

        /// <summary>
        /// The filter is an expression tree, so it can become part of the database query instead of
        /// running over every loaded row, and ToList executes it at once.
        /// </summary>
        public List<AllServerUserGroupLinks> GetWhere(Expression<Func<AllServerUserGroupLinks, bool>> where)
        {
            return db.AllServerUserGroupLinks.Where(where).ToList();
        }

        public void Create(AllServerUserGroupLinks entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.AllServerUserGroupLinks.Add(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        /// <summary>
        /// Remove, SaveChanges and Commit share one transaction, so the delete becomes permanent
        /// only once Commit is reached.
        /// </summary>
        public void Delete(AllServerUserGroupLinks entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.AllServerUserGroupLinks.Remove(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

    }
}
