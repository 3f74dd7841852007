/*
 * Reads and writes Users rows through one RetailCamControlPanelContext kept for the repository's
 * lifetime. Each write commits its own transaction after SaveChanges. Two paths lead into the
 * private Update. Upsert inserts when the Id is unknown. The public Update instead throws when the
 * Id is unknown, so callers who need the row to exist should use it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.Database.RetailCamControlPanel;
using Microsoft.EntityFrameworkCore.Storage;

namespace FensaTix.Repository
{
    public class UsersRepository
    {
        private readonly RetailCamControlPanelContext db;
        public UsersRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        #region Private


        private void Update(Users existingEntity, Users newEntity)
        {
            using IDbContextTransaction dbTransaction = db.Database.BeginTransaction();
            // Puts the tracked key on newEntity, so SetValues, which copies every scalar property,
            // leaves the key unchanged.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
            dbTransaction.Commit();
        }
        #endregion

        public List<Users> GetAll()
        {
            return db.Users.ToList();
        }

        public List<Users> GetWhere(Expression<Func<Users, bool>> where)
        {
            return db.Users.Where(where).ToList();
        }

        public void Create(Users entity)
        {
            using (IDbContextTransaction dbTransaction = db.Database.BeginTransaction())
            {
                db.Users.Add(entity);
                db.SaveChanges();
                dbTransaction.Commit();
            }
        }
        public long CreateAndReturnId(Users entity)
        {
            Create(entity);
            // Read after Create's save; a database-generated key has been written back onto entity
            // by then.
            return entity.Id;
        }
        public Users CreateAndReturnEntity(Users entity)
        {
            Create(entity);
            return entity;
        }
        public void Upsert(Users newEntity)
        {
            // An unmatched Id means insert, and a matched one means update in place.
            var existingEntity = db.Users.FirstOrDefault(x => newEntity.Id == x.Id);
            if (existingEntity == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }
        }

        /// <summary>
        /// Updates only an existing user, found by Id, and throws a plain Exception when none
        /// exists instead of inserting.
        /// </summary>
        public void Update(Users entity)
        {
            var existingEntity = db.Users.FirstOrDefault(x => entity.Id == x.Id);
            if (existingEntity == null) throw new Exception("Users entity not found");
            Update(existingEntity, entity);
        }

        public Users GetOneById(long id)
        {
            // Null when no user has this Id.
            return db.Users
                .Where(s => s.Id == id)
                .FirstOrDefault();
        }

        public void Delete(Users entity)
        {
            using IDbContextTransaction dbTransaction = db.Database.BeginTransaction();
            db.Users.Remove(entity);
            db.SaveChanges();
            dbTransaction.Commit();
        }
    }
}
