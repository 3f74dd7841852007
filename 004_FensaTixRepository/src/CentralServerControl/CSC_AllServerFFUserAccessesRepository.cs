/*
 * Reads, adds and removes AllServerFfuserAccesses rows through one RetailCamControlPanelContext
 * created with the repository. Create and Delete each wrap a single SaveChanges in a transaction
 * that commits only after the save succeeds. The using declaration disposes the transaction at the
 * end of the method, which rolls it back when the save threw.
 */
using FensaTix.Database.RetailCamControlPanel;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Internal;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using AutoMapper;
using FensaTix.Database;
using Microsoft.EntityFrameworkCore.ChangeTracking.Internal;
using System.Transactions;

namespace FensaTix.Repository.CentralServerControl
{
    public class CSC_AllServerFFUserAccessesRepository
    {
        private readonly RetailCamControlPanelContext db;

        public CSC_AllServerFFUserAccessesRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        public List<AllServerFfuserAccesses> GetAll()
        {
            var output = db.AllServerFfuserAccesses.ToList();
            return output;
        }

        /// <summary>
        /// Returns an empty list when no access row satisfies the expression.
        /// </summary>
        public List<AllServerFfuserAccesses> GetWhere(Expression<Func<AllServerFfuserAccesses, bool>> where)
        {
            var output = db.AllServerFfuserAccesses.Where(where).ToList();
            return output;
        }

        public void Create(AllServerFfuserAccesses entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.AllServerFfuserAccesses.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        public void Delete(AllServerFfuserAccesses entity)
        {
            using var transaction = db.Database.BeginTransaction();
            // Remove attaches an untracked entity and marks it deleted, so matching key values are
            // enough to identify the row.
            db.AllServerFfuserAccesses.Remove(entity);
            db.SaveChanges();
            transaction.Commit();
        }

    }
}
