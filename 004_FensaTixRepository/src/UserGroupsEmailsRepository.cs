/*
 * Reads and writes UserGroupsEmails rows through a single RetailCamControlPanelContext that the
 * repository creates and keeps, so entities returned by its queries stay tracked by that context.
 * Each write wraps its SaveChanges in its own transaction and commits only after the save
 * succeeds. Upsert routes by Id to Create or to the private Update. BulkDeleteUserGroupsEmail
 * removes a whole list in one save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.Database.RetailCamControlPanel;
using Microsoft.EntityFrameworkCore.Storage;

namespace FensaTix.Repository
{
    public class UserGroupsEmailsRepository
    {
        private readonly RetailCamControlPanelContext db;
        public UserGroupsEmailsRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        #region Private


        /// <summary>
        /// Overwrites the tracked existingEntity with newEntity's scalar values and saves, all
        /// inside one committed transaction.
        /// </summary>
        private void Update(UserGroupsEmails existingEntity, UserGroupsEmails newEntity)
        {
            using (IDbContextTransaction dbTransaction = db.Database.BeginTransaction())
            {
            // Aligns the key before SetValues, so the copy cannot change the tracked row's key.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
            dbTransaction.Commit();
            }
        }
        #endregion

        public List<UserGroupsEmails> GetAll()
        {
            return db.UserGroupsEmails.ToList();
        }

        public List<UserGroupsEmails> GetWhere(Expression<Func<UserGroupsEmails, bool>> where)
        {
            return db.UserGroupsEmails.Where(where).ToList();
        }
         
        public void Create(UserGroupsEmails entity)
        {
            using (IDbContextTransaction dbTransaction = db.Database.BeginTransaction())
            {
            db.UserGroupsEmails.Add(entity);
            db.SaveChanges();
            dbTransaction.Commit();
            }
        }
        public long CreateAndReturnId(UserGroupsEmails entity)
        {
            Create(entity);
            // Valid only after Create has saved; with a database-generated key, EF Core fills
            // entity.Id during SaveChanges.
            return entity.Id;
        }
        public UserGroupsEmails CreateAndReturnEntity(UserGroupsEmails entity)
        {
            Create(entity);
            return entity;
        }
        public void Upsert(UserGroupsEmails newEntity)
        {
            // An unmatched Id means insert, and a matched one means update of the tracked row.
            var existingEntity = db.UserGroupsEmails.FirstOrDefault(x => newEntity.Id == x.Id);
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
        /// All rows are marked deleted and saved in one SaveChanges under one transaction, so
        /// either every row in the list is removed or none is. An empty list saves nothing and
        /// commits an empty transaction.
        /// </summary>
        public void BulkDeleteUserGroupsEmail(List<UserGroupsEmails> entity)
        {
            using (IDbContextTransaction dbTransaction = db.Database.BeginTransaction())
            {
             db.UserGroupsEmails.RemoveRange(entity);
            db.SaveChanges();
            dbTransaction.Commit();
            }

        }

        public UserGroupsEmails GetOneById(long id)
        {
            // Null when no row matches.
            return db.UserGroupsEmails
                .Where(s => s.Id == id)
                .FirstOrDefault();
        }

        public void Delete(UserGroupsEmails entity)
        {
            using (IDbContextTransaction dbTransaction = db.Database.BeginTransaction())
            {
            db.UserGroupsEmails.Remove(entity);
            db.SaveChanges();
            dbTransaction.Commit();
            }
        }

    }
}
