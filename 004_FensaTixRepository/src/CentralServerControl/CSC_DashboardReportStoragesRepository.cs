/*
 * Reads, inserts and deletes DashboardReportStorages rows, opening a fresh
 * CentralServerControlContext in a using block for each call and disposing it before returning.
 * Nothing is shared between calls, and each write relies on a single SaveChanges with no explicit
 * transaction.
 */
using FensaTix.Database.CentralServerControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository.CentralServerControl
{
    public class CSC_DashboardReportStoragesRepository
    {

        

        public CSC_DashboardReportStoragesRepository()
        {
            
        }
        public List<DashboardReportStorages> GetAll()
        {
            // The query result always replaces this empty list, and ToList materialises it before
            // the context is disposed.
            List<DashboardReportStorages> entity = new List<DashboardReportStorages>();
            using (CentralServerControlContext db = new CentralServerControlContext())
            {
                entity = db.DashboardReportStorages.ToList();
            }
            return entity;
        }

        public List<DashboardReportStorages> GetWhere(Expression<Func<DashboardReportStorages, bool>> where)
        {
            List<DashboardReportStorages> entity = new List<DashboardReportStorages>();

           using ( CentralServerControlContext db = new CentralServerControlContext())
           {
                entity = db.DashboardReportStorages.Where(where).ToList();
           }
            return entity;
           
        }

        public void Create(DashboardReportStorages entity)
        {
           using(CentralServerControlContext db= new CentralServerControlContext())
            {
               db.DashboardReportStorages.Add(entity);
               db.SaveChanges();
            }
        }

        /// <summary>
        /// The context is new, so it is not yet tracking the entity passed in. Remove starts
        /// tracking it as deleted, and SaveChanges then deletes the row that has its key.
        /// </summary>
        public void Delete(DashboardReportStorages entity)
        {
            using (CentralServerControlContext db = new CentralServerControlContext())
            {

                db.DashboardReportStorages.Remove(entity);
                db.SaveChanges();
            }
        }

    }
}
