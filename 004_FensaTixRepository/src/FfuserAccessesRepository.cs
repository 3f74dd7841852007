/*
 * Lists, filters, creates and deletes user-access rows through a context each instance creates in
 * its constructor. Create and Delete each wrap one SaveChanges in an explicit transaction that is
 * committed only after the save returns; the class has no update method.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class FfuserAccessesRepository
    {
        private readonly RetailCamControlPanelContext db;

        public FfuserAccessesRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        public List<FfuserAccesses> GetAll()
        {
            return db.FfuserAccesses.ToList();
        }

        public List<FfuserAccesses> GetWhere(Expression<Func<FfuserAccesses, bool>> where)
        {
            // The predicate runs as part of the SQL query, so it must be translatable by the
            // provider.
            return db.FfuserAccesses.Where(where).ToList();
        }

        public void Create(FfuserAccesses entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.FfuserAccesses.Add(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        public void Delete(FfuserAccesses entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                // An entity this context does not track is attached and marked deleted, then
                // removed by key on SaveChanges.
                db.FfuserAccesses.Remove(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }
    }
}
