/*
 * Lists, filters, adds and removes AllServerConfigurationUserGroups rows, using a context that is
 * created in the constructor and kept for the repository's lifetime. Create and Delete each save
 * one entity inside a database transaction and commit only after SaveChanges returns, so a failed
 * save leaves nothing committed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using AutoMapper;
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.Database;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Internal;
using Microsoft.EntityFrameworkCore.ChangeTracking.Internal;
using System.Transactions;

namespace FensaTix.Repository.CentralServerControl
{
    public class CSC_AllServerConfigurationUserGroupRepository
    {
        private readonly RetailCamControlPanelContext db;

        public CSC_AllServerConfigurationUserGroupRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        public List<AllServerConfigurationUserGroups> GetAll()
        {
            var output = db.AllServerConfigurationUserGroups.ToList();
            return output;
        }

        /// <summary>
        /// The expression is passed to the query provider, so the filter runs in the database
        /// rather than in memory.
        /// </summary>
        public List<AllServerConfigurationUserGroups> GetWhere(Expression<Func<AllServerConfigurationUserGroups, bool>> where)
        {
            var output = db.AllServerConfigurationUserGroups.Where(where).ToList();
            return output;
        }

        public void Create(AllServerConfigurationUserGroups entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.AllServerConfigurationUserGroups.Add(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        /// <summary>
        /// A detached entity is attached and deleted by its key. If no row with that key exists,
        /// SaveChanges throws and the transaction is not committed.
        /// </summary>
        public void Delete(AllServerConfigurationUserGroups entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.AllServerConfigurationUserGroups.Remove(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }
    }
}
