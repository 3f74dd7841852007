/*
 * Provides create, read, update, upsert and delete for bookmarked report rows in the retail cam
 * control panel database. Each write opens its own transaction on the shared context, calls
 * SaveChanges and then commits, so a throwing save leaves the transaction uncommitted and
 * disposing it rolls it back. Upsert matches on Id and picks Create or the private Update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Database = FensaTix.Database.RetailCamControlPanel;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
    public class UserBookmarkedReportsRepository
    {
        /// <summary>
        /// Reads through this context are tracked, so an entity from GetOneById can be passed
        /// straight to Delete, and changes made to it are saved by any later SaveChanges.
        /// </summary>
        private readonly RetailCamControlPanelContext db;

        public UserBookmarkedReportsRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        private void Update(UserBookmarkedReports existingEntity, UserBookmarkedReports newEntity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                newEntity.Id = existingEntity.Id;
                // SetValues copies every scalar property of the incoming object onto the tracked
                // row, so fields left null or default in newEntity overwrite the stored values.
                db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        public List<UserBookmarkedReports> GetAll()
        {
            return db.UserBookmarkedReports.ToList();
        }

        public List<UserBookmarkedReports> GetWhere(Expression<Func<UserBookmarkedReports, bool>> where)
        {
            return db.UserBookmarkedReports.Where(where).ToList();
        }

        public void Create(UserBookmarkedReports entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.UserBookmarkedReports.Add(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        public long CreateAndReturnId(UserBookmarkedReports entity)
        {
            Create(entity);
            // Id is read after Create has saved, so a key the database generates on insert is
            // already on the entity.
            return entity.Id;
        }

        public UserBookmarkedReports CreateAndReturnEntity(UserBookmarkedReports entity)
        {
            Create(entity);
            return entity;
        }

        public void Upsert(UserBookmarkedReports newEntity)
        {
            var entityObj = db.UserBookmarkedReports.FirstOrDefault(x => newEntity.Id == x.Id);
            if (entityObj == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(entityObj, newEntity);
            }
        }

        public UserBookmarkedReports GetOneById(long id)
        {
            return db.UserBookmarkedReports.Where(s => s.Id == id).FirstOrDefault();
        }

        public void Delete(UserBookmarkedReports entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.UserBookmarkedReports.Remove(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }
    }
}
