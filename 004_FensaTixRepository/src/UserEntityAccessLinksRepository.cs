/*
 * Handles the links between users and entities in the retail cam control panel database, with
 * single and bulk inserts, bulk removal, predicate queries and an Id-based upsert. Ids leave this
 * repository as strings: CreateAndReturnId converts the saved key with ToString, and GetOneById
 * compares against that same string form. Every write goes through its own transaction on the one
 * shared context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Database = FensaTix.Database.RetailCamControlPanel;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
    public class UserEntityAccessLinksRepository
    {
        private readonly RetailCamControlPanelContext db;

        public UserEntityAccessLinksRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        private void Update(UserEntityAccessLinks existingEntity, UserEntityAccessLinks newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
            transaction.Commit();
        }

        public List<UserEntityAccessLinks> GetWhere(Expression<Func<UserEntityAccessLinks, bool>> where)
        {
            return db.UserEntityAccessLinks.Where(where).ToList();
        }

        public UserEntityAccessLinks GetUserEntityAccessLink(Expression<Func<UserEntityAccessLinks, bool>> where)
        {
            // Returns the first link matching the predicate, or null when none does.
            return db.UserEntityAccessLinks.Where(where).FirstOrDefault();
        }

        public void Create(UserEntityAccessLinks entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.UserEntityAccessLinks.Add(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        public void BulkCreate(List<UserEntityAccessLinks> entityList)
        {
            // All links are added and saved in one SaveChanges inside one transaction, so if any
            // insert fails the transaction is never committed and none are kept. An empty list
            // saves nothing.
            using (var transaction = db.Database.BeginTransaction())
            {
                db.UserEntityAccessLinks.AddRange(entityList);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        public void BulkDelete(List<UserEntityAccessLinks> entityList)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                // Removal works on the given instances, and as with the bulk insert the whole
                // batch is saved and committed together.
                db.UserEntityAccessLinks.RemoveRange(entityList);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        public string CreateAndReturnId(UserEntityAccessLinks entity)
        {
            Create(entity);
            return entity.Id.ToString();
        }

        public void Upsert(UserEntityAccessLinks newEntity)
        {
            var entityObj = db.UserEntityAccessLinks.FirstOrDefault(x => newEntity.Id == x.Id);
            if (entityObj == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(entityObj, newEntity);
            }
        }

        public List<UserEntityAccessLinks> GetAll()
        {
            return db.UserEntityAccessLinks.ToList();
        }

        public UserEntityAccessLinks GetOneById(string id)
        {
            // Unlike the other lookups here, First throws InvalidOperationException when no link's
            // Id matches, instead of returning null.
            return db.UserEntityAccessLinks.Where(x => x.Id.ToString() == id).First();
        }
    }
}
