/*
 * Handles AllServerUsers rows: it reads them all or by a predicate, and adds or removes one user
 * at a time, saving and committing each write in its own transaction on a shared
 * RetailCamControlPanelContext.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository.CentralServerControl
{
    public class CSC_AllServerUsersRepository
    {

        /// <summary>
        /// The context is created once per repository and kept with it, so the entities it loads
        /// stay tracked between calls.
        /// </summary>
        readonly RetailCamControlPanelContext db;

        public CSC_AllServerUsersRepository()
        {
            db = new RetailCamControlPanelContext();
        }
        public List<AllServerUsers> GetAll()
        {
            return db.AllServerUsers.ToList();
        }

        public List<AllServerUsers> GetWhere(Expression<Func<AllServerUsers, bool>> where)
        {
            return db.AllServerUsers.Where(where).ToList();
        }

        /// <summary>
        /// The row is saved and then committed inside one transaction, so a failing SaveChanges
        /// leaves no committed row.
        /// </summary>
        public void Create(AllServerUsers entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.AllServerUsers.Add(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        public void Delete(AllServerUsers entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.AllServerUsers.Remove(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

    }
}
