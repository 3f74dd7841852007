/*
 * Gives the rest of the program list, filter, single-row, insert, upsert and delete access to user
 * comment rows in the retail cam control panel database, using one context per repository
 * instance. Upsert looks the comment up by Id and either inserts it or overwrites the found row
 * through the private Update. Each write runs in a transaction that is committed only after
 * SaveChanges succeeds.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Database = FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
    public class UserCommentsRepository
    {
        private readonly RetailCamControlPanelContext db;

        public UserCommentsRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        private void Update(UserComments existingEntity, UserComments newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // The stored row's Id replaces the incoming one before SetValues runs, so the copy
            // leaves the key as it was.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
            transaction.Commit();
        }

        public List<UserComments> GetAll()
        {
            return db.UserComments.ToList();
        }

        public List<UserComments> GetWhere(Expression<Func<UserComments, bool>> where)
        {
            // The expression is passed to the query provider, so the filter runs in the database
            // and only matching rows are loaded.
            return db.UserComments.Where(where).ToList();
        }

        public void Create(UserComments entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.UserComments.Add(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        public long CreateAndReturnId(UserComments entity)
        {
            Create(entity);
            return entity.Id;
        }

        public UserComments CreateAndReturnEntity(UserComments entity)
        {
            Create(entity);
            return entity;
        }

        public void Upsert(UserComments newEntity)
        {
            var entityObj = db.UserComments.FirstOrDefault(x => x.Id == newEntity.Id);
            if (entityObj == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(entityObj, newEntity);
            }
        }

        public UserComments GetOneById(long id)
        {
            // Returns null when no comment has this Id.
            return db.UserComments.Where(s => s.Id == id).FirstOrDefault();
        }

        public void Delete(UserComments entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.UserComments.Remove(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }
    }
}
