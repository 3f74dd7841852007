/*
 * Reads and writes UserGroupSettings rows through one RetailCamControlPanelContext, created in the
 * constructor and kept for the repository's lifetime, so all queries and writes share one change
 * tracker. Each write opens its own transaction, calls SaveChanges and then commits. If
 * SaveChanges throws, Commit is skipped and disposing the transaction rolls the work back. Upsert
 * looks the row up by Id and hands it to Create or to the private Update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.Database.RetailCamControlPanel;
using Microsoft.EntityFrameworkCore.Storage;

namespace FensaTix.Repository
{
    public class UserGroupSettingsRepository
    {
        private readonly RetailCamControlPanelContext db;
        public UserGroupSettingsRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        #region Private


        /// <summary>
        /// Overwrites the tracked row's column values with those of newEntity, so EF Core's next
        /// save writes only the columns whose values differ.
        /// </summary>
        private void Update(UserGroupSettings existingEntity, UserGroupSettings newEntity)
        {
            using IDbContextTransaction dbTransaction = db.Database.BeginTransaction();
            // SetValues copies every scalar property, the key included, so the tracked row's key
            // is set on newEntity first and the key never changes.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
            dbTransaction.Commit();
        }
        #endregion

        public List<UserGroupSettings> GetAll()
        {
            return db.UserGroupSettings.ToList();
        }

        public List<UserGroupSettings> GetWhere(Expression<Func<UserGroupSettings, bool>> where)
        {
            return db.UserGroupSettings.Where(where).ToList();
        }

        public void Create(UserGroupSettings entity)
        {
            using (IDbContextTransaction dbTransaction = db.Database.BeginTransaction())
            {
                db.UserGroupSettings.Add(entity);
                db.SaveChanges();
                dbTransaction.Commit();
            }
        }
        public long CreateAndReturnId(UserGroupSettings entity)
        {
            Create(entity);
            // Read after SaveChanges: when the key is database-generated, EF Core has already
            // written the new key back onto entity.
            return entity.Id;
        }
        public UserGroupSettings CreateAndReturnEntity(UserGroupSettings entity)
        {
            Create(entity);
            return entity;
        }
        public void Upsert(UserGroupSettings newEntity)
        {
            // If no row has this Id, the entity is inserted; otherwise the tracked row found here
            // is updated in place.
            var existingEntity = db.UserGroupSettings.FirstOrDefault(x => newEntity.Id == x.Id);
            if (existingEntity == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }
        }

        public UserGroupSettings GetOneById(long id)
        {
            // Returns null when no row has this Id.
            return db.UserGroupSettings
                .Where(s => s.Id == id)
                .FirstOrDefault();
        }

        public void Delete(UserGroupSettings entity)
        {
            using IDbContextTransaction dbTransaction = db.Database.BeginTransaction();
            db.UserGroupSettings.Remove(entity);
            db.SaveChanges();
            dbTransaction.Commit();
        }

    }
}
