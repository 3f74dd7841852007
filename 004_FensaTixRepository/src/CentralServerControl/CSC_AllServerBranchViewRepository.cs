/*
 * Reads and writes AllServerBranchView rows through one RetailCamControlPanelContext that the
 * repository creates for itself. Each write method adds or removes the given entities and calls
 * SaveChanges inside an explicit transaction, then commits. If SaveChanges throws, the using
 * declaration disposes the transaction without a commit, so its changes roll back. Each read
 * method runs its query and copies the results into a new list, which is empty when nothing
 * matches.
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

namespace FensaTix.Repository.CentralServerControl
{
    public class CSC_AllServerBranchViewRepository
    {
        /// <summary>
        /// Kept for the repository's lifetime, so entities returned by the read methods stay
        /// tracked and can be passed straight to DeleteRange.
        /// </summary>
        private readonly RetailCamControlPanelContext db;


        public CSC_AllServerBranchViewRepository()
        {
            this.db = new RetailCamControlPanelContext();
        }

        public void Create(AllServerBranchView entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.AllServerBranchView.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        public void CreateRange(List<AllServerBranchView> entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.AllServerBranchView.AddRange(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        public void DeleteRange(List<AllServerBranchView> entity)
        {
            using var transaction = db.Database.BeginTransaction();
            // An entity that is not yet tracked is attached and marked deleted, so only its key
            // values need to be set.
            db.AllServerBranchView.RemoveRange(entity);
            db.SaveChanges();
            transaction.Commit();
        }


        /// <summary>
        /// GetManyByCompanyId -  Standard CRUD operation
        /// 
        /// Getting all branches by company id
        /// </summary>
        /// <param name="companyId"></param>
        /// <returns></returns>
        public List<AllServerBranchView> GetManyByCompanyId(long companyId)
        {
            return db.AllServerBranchView.Where(
                x => x.CompanyId == companyId)
                .ToList();
        }


        /// <summary>
        /// GetWhere -  Standard CRUD operation
        /// 
        /// Getting all branches matching the where clause
        /// </summary>
        /// <param name="whereClause"></param>
        /// <returns></returns>
        public List<AllServerBranchView> GetWhere(Expression<Func<AllServerBranchView, bool>> whereClause)
        {
            return db.AllServerBranchView.Where(whereClause)
                .ToList();
        }

        public List<AllServerBranchView> GetAll()
        {
            return db.AllServerBranchView
                .ToList();
        }
    }
}
