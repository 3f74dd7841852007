/*
 * Reads, adds and removes AllServerSiteGroups rows through a RetailCamControlPanelContext that the
 * constructor creates and every method then reuses.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository.CentralServerControl
{
    public class CSC_AllServerSiteGroupsRepository
    {

        readonly RetailCamControlPanelContext db;

        public CSC_AllServerSiteGroupsRepository()
        {
            db = new RetailCamControlPanelContext();
        }
        public List<AllServerSiteGroups> GetAll()
        {
            return db.AllServerSiteGroups.ToList();
        }

        public List<AllServerSiteGroups> GetWhere(Expression<Func<AllServerSiteGroups, bool>> where)
        {
            return db.AllServerSiteGroups.Where(where).ToList();
        }

        /// <summary>
        /// Add, save and commit run in that order inside one transaction, so if SaveChanges throws,
        /// Commit is skipped and disposing the transaction leaves nothing committed.
        /// </summary>
        public void Create(AllServerSiteGroups entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.AllServerSiteGroups.Add(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        /// <summary>
        /// Entities from GetAll or GetWhere are already tracked by the shared context, so Remove
        /// marks them deleted without another lookup.
        /// </summary>
        public void Delete(AllServerSiteGroups entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.AllServerSiteGroups.Remove(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

    }
}
