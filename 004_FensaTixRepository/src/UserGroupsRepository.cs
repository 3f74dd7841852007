/*
 * Reads and writes UserGroups rows through one RetailCamControlPanelContext held for the
 * repository's lifetime. Every write runs SaveChanges inside its own transaction and commits after
 * it. A failed save leaves the transaction uncommitted, and disposing it rolls the change back.
 * Upsert chooses between Create and the private Update by looking the Id up first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.Database.RetailCamControlPanel;
using Microsoft.EntityFrameworkCore.Storage;

namespace FensaTix.Repository
{
    public class UserGroupsRepository
    {
        private readonly RetailCamControlPanelContext db;
        public UserGroupsRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        #region Private


        private void Update(UserGroups existingEntity, UserGroups newEntity)
        {
            using (IDbContextTransaction dbTransaction = db.Database.BeginTransaction())
            {
            // SetValues copies the key too, so the tracked row's Id is put on newEntity beforehand
            // to keep the key unchanged.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
            dbTransaction.Commit();
            }
        }
        #endregion

        public List<UserGroups> GetAll()
        {
            return db.UserGroups.ToList();
        }

        public List<UserGroups> GetWhere(Expression<Func<UserGroups, bool>> where)
        {
            return db.UserGroups.Where(where).ToList();
        }

        public void Create(UserGroups entity)
        {
            using (IDbContextTransaction dbTransaction = db.Database.BeginTransaction())
            {
            db.UserGroups.Add(entity);
            db.SaveChanges();
            dbTransaction.Commit();
            }
        }
        public long CreateAndReturnId(UserGroups entity)
        {
            Create(entity);
            // Returns the Id as it stands after Create's SaveChanges, which includes a
            // database-generated key if the model uses one.
            return entity.Id;
        }
        public UserGroups CreateAndReturnEntity(UserGroups entity)
        {
            Create(entity);
            return entity;
        }
        public void Upsert(UserGroups newEntity)
        {
            // No row with this Id leads to an insert; a found row is updated through the tracked
            // instance.
            var existingEntity = db.UserGroups.FirstOrDefault(x => newEntity.Id == x.Id);
            if (existingEntity == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }
        }

        public UserGroups GetOneById(long id)
        {
            // Gives null when the Id is not found.
            return db.UserGroups
                .Where(s => s.Id == id)
                .FirstOrDefault();
        }

        public void Delete(UserGroups entity)
        {
            using (IDbContextTransaction dbTransaction = db.Database.BeginTransaction())
            {
            // Remove marks the entity deleted, and the row is deleted only when SaveChanges runs.
            db.UserGroups.Remove(entity);
            db.SaveChanges();
            dbTransaction.Commit();
            }
        }
    }
}
