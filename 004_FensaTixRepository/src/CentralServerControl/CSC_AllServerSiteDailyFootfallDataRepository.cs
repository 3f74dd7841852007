/*
 * Reads, adds and removes AllServerSiteDailyFootfallData rows through one
 * CentralServerControlContext that the constructor creates and the repository keeps for its whole
 * life. Reads run the query at once and return a list, and each write handles a single entity,
 * saving and committing it inside its own transaction.
 */
using FensaTix.Database.CentralServerControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository.CentralServerControl
{
    public class CSC_AllServerSiteDailyFootfallDataRepository
    {

        /// <summary>
        /// Every call shares this context, so entities read here stay tracked, and a later Delete
        /// can remove one of them directly.
        /// </summary>
        readonly CentralServerControlContext db;

        public CSC_AllServerSiteDailyFootfallDataRepository()
        {
            db = new CentralServerControlContext();
        }
        public List<AllServerSiteDailyFootfallData> GetAll()
        {
            return db.AllServerSiteDailyFootfallData.ToList();
        }

        public List<AllServerSiteDailyFootfallData> GetWhere(Expression<Func<AllServerSiteDailyFootfallData, bool>> where)
        {
            return db.AllServerSiteDailyFootfallData.Where(where).ToList();
        }

        public void Create(AllServerSiteDailyFootfallData entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.AllServerSiteDailyFootfallData.Add(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        public void Delete(AllServerSiteDailyFootfallData entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.AllServerSiteDailyFootfallData.Remove(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

    }
}
