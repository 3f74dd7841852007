/*
 * Stores and retrieves user-to-group link rows in the retail cam control panel database through
 * one context created with the repository. Create, Delete and the private Update each wrap their
 * save in a transaction that is committed afterwards. Upsert chooses between inserting and
 * updating by whether a row with the same Id exists. The two CreateAndReturn methods run Create
 * and then hand back the key or the entity itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Database = FensaTix.Database.RetailCamControlPanel;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
    public class UserGroupLinksRepository
    {
        private readonly RetailCamControlPanelContext db;

        public UserGroupLinksRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        private void Update(UserGroupLinks existingEntity, UserGroupLinks newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // Setting Id to the stored value keeps the primary key unchanged when SetValues copies
            // all properties across.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
            transaction.Commit();
        }

        public List<UserGroupLinks> GetAll()
        {
            return db.UserGroupLinks.ToList();
        }

        public List<UserGroupLinks> GetWhere(Expression<Func<UserGroupLinks, bool>> where)
        {
            return db.UserGroupLinks.Where(where).ToList();
        }

        public void Create(UserGroupLinks entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.UserGroupLinks.Add(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        public long CreateAndReturnId(UserGroupLinks entity)
        {
            Create(entity);
            return entity.Id;
        }

        public UserGroupLinks CreateAndReturnEntity(UserGroupLinks entity)
        {
            Create(entity);
            return entity;
        }

        public void Upsert(UserGroupLinks newEntity)
        {
            // If no row has newEntity's Id, Create inserts it. This happens, for example, with a
            // fresh link whose Id is still at a default that no stored row uses. Otherwise the
            // found row is updated in place.
            var entityObj = db.UserGroupLinks.FirstOrDefault(x => newEntity.Id == x.Id);
            if (entityObj == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(entityObj, newEntity);
            }
        }

        public UserGroupLinks GetOneById(long id)
        {
            // Returns null when no row has this Id.
            return db.UserGroupLinks.Where(s => s.Id == id).FirstOrDefault();
        }

        public void Delete(UserGroupLinks entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.UserGroupLinks.Remove(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }
    }
}
