/*
 * Reads and writes Users rows through a new ResellerPortalContext that each method opens and
 * disposes, so callers never hold a context. Queries return lists filled before disposal. Create
 * and Delete save immediately, and BulkUpdate sends a whole list through BulkSaveChanges.
 */
using FensaTix.Database.ResellerPortal;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository.ResellerPortal
{
    public class ResellerPortal_UsersRepository
    {
        public System.Collections.Generic.List<Users> GetAll()
        {
            using (var db = new ResellerPortalContext())
            {
                return db.Users.ToList();
            }
        }

        public System.Collections.Generic.List<Users> GetWhere(Expression<Func<Users, bool>> where)
        {
            using (var db = new ResellerPortalContext())
            {
                return db.Users.Where(where).ToList();
            }
        }

        public void Create(Users entity)
        {
            using (var db = new ResellerPortalContext())
            {
                db.Users.Add(entity);
                db.SaveChanges();
            }
        }

        public Users CreateAndReturnEntity(Users entity)
        {
            // Create saves through this same object, so any store-generated values are already on
            // it when it is returned.
            Create(entity);

            return entity;
        }

        public void BulkUpdate(System.Collections.Generic.List<Users> entity)
        {
            using (var db = new ResellerPortalContext())
            {
                // Every item is marked modified, so each of its columns is overwritten from the
                // passed object, nulls included.
                db.Users.UpdateRange(entity);
                db.BulkSaveChanges();
            }
        }

        public void Delete(Users entity)
        {
            using (var db = new ResellerPortalContext())
            {
                // Remove attaches an untracked object before marking it deleted, so the caller's
                // object only needs its key set.
                db.Users.Remove(entity);
                db.SaveChanges();
            }
        }
    }
}
