/*
 * Reads, inserts and deletes DevexpressDashboardReportQueries rows, creating a
 * CentralServerControlContext for each call and disposing it when that call ends. The repository
 * keeps no fields, so each method works independently of the others.
 */
using FensaTix.Database.CentralServerControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository.CentralServerControl
{
    public class CSC_DevexpressDashboardReportQueriesRepository
    {

        

        public CSC_DevexpressDashboardReportQueriesRepository()
        {
            
        }
        public List<DevexpressDashboardReportQueries> GetAll()
        {
            List<DevexpressDashboardReportQueries> entity = new List<DevexpressDashboardReportQueries>();
            using (CentralServerControlContext db = new CentralServerControlContext())
            {
                entity = db.DevexpressDashboardReportQueries.ToList();
            }
            return entity;
        }

        public List<DevexpressDashboardReportQueries> GetWhere(Expression<Func<DevexpressDashboardReportQueries, bool>> where)
        {
            List<DevexpressDashboardReportQueries> entity = new List<DevexpressDashboardReportQueries>();

           // ToList has to run inside the using block, because a query left unexecuted would only
           // be enumerated after the context had been disposed.
           using ( CentralServerControlContext db = new CentralServerControlContext())
           {
                entity = db.DevexpressDashboardReportQueries.Where(where).ToList();
           }
            return entity;
           
        }

        /// <summary>
        /// No explicit transaction is opened here, so the single SaveChanges call writes the insert
        /// on its own.
        /// </summary>
        public void Create(DevexpressDashboardReportQueries entity)
        {
           using(CentralServerControlContext db= new CentralServerControlContext())
            {
               db.DevexpressDashboardReportQueries.Add(entity);
               db.SaveChanges();
            }
        }

        /// <summary>
        /// An entity read earlier by GetAll or GetWhere came from a context that is already
        /// disposed, so this new context attaches it for deletion by its key.
        /// </summary>
        public void Delete(DevexpressDashboardReportQueries entity)
        {
            using (CentralServerControlContext db = new CentralServerControlContext())
            {

                db.DevexpressDashboardReportQueries.Remove(entity);
                db.SaveChanges();
            }
        }

    }
}
