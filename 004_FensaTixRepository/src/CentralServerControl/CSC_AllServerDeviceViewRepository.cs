/*
 * Stores and reads AllServerDeviceView rows through a RetailCamControlPanelContext that each
 * repository creates and keeps. CreateRange and DeleteRange apply the whole list in one
 * SaveChanges inside one transaction. Either every row in the list is written or, on failure, none
 * is committed. The read methods run the query at once through ToList and return a new list.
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
    public class CSC_AllServerDeviceViewRepository
    {
        /// <summary>
        /// Shared by all methods, so rows read by GetWhere or GetManyByCompanyId stay tracked and
        /// can be passed to DeleteRange.
        /// </summary>
        private readonly RetailCamControlPanelContext db;

        public CSC_AllServerDeviceViewRepository()
        {
            this.db = new RetailCamControlPanelContext();
        }

        public void Create(AllServerDeviceView entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.AllServerDeviceView.Add(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        public void CreateRange(List<AllServerDeviceView> entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.AllServerDeviceView.AddRange(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        public void DeleteRange(List<AllServerDeviceView> entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                // An empty list leaves nothing to delete, and the save and the commit still run.
                db.AllServerDeviceView.RemoveRange(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        /// <summary>
        /// GetManyByCompanyId -  Standard CRUD operation
        /// 
        /// Getting all AllServerDeviceView by company id
        /// </summary>
        /// <param name="companyId"></param>
        /// <returns></returns>
        public List<AllServerDeviceView> GetManyByCompanyId(long companyId)
        {
            // Matches on CompanyId. An id with no rows gives an empty list, not null.
            return db.AllServerDeviceView.Where(
                x => x.CompanyId == companyId)
                .ToList();
        }


        /// <summary>
        /// GetWhere -  Standard CRUD operation
        /// 
        /// Getting all AllServerDeviceView matching the where clause
        /// </summary>
        /// <param name="whereClause"></param>
        /// <returns></returns>
        public List<AllServerDeviceView> GetWhere(Expression<Func<AllServerDeviceView, bool>> whereClause)
        {
            return db.AllServerDeviceView.Where(whereClause)
                .ToList();
        }

        public List<AllServerDeviceView> GetAll()
        {
            return db.AllServerDeviceView
                .ToList();
        }
    }
}
