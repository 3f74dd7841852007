/*
 * Gives list, filter, insert and delete access to AllServerUserSiteGroupLinks rows, using one
 * RetailCamControlPanelContext that the constructor creates and every call shares.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository.CentralServerControl
{
    public class CSC_AllServerUserSiteGroupLinkRepository
    {

        readonly RetailCamControlPanelContext db;

        public CSC_AllServerUserSiteGroupLinkRepository()
        {
            db = new RetailCamControlPanelContext();
        }
        /// <summary>
        /// Loads every link row with no filter or paging, so the returned list grows with the
        /// table.
        /// </summary>
        public List<AllServerUserSiteGroupLinks> GetAll()
        {
            return db.AllServerUserSiteGroupLinks.ToList();
        }

        public List<AllServerUserSiteGroupLinks> GetWhere(Expression<Func<AllServerUserSiteGroupLinks, bool>> where)
        {
            return db.AllServerUserSiteGroupLinks.Where(where).ToList();
        }

        /// <summary>
        /// The entity joins the shared context on Add, SaveChanges writes it and Commit makes it
        /// permanent, so an exception before Commit leaves the insert uncommitted.
        /// </summary>
        public void Create(AllServerUserSiteGroupLinks entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.AllServerUserSiteGroupLinks.Add(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        public void Delete(AllServerUserSiteGroupLinks entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.AllServerUserSiteGroupLinks.Remove(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

    }
}
