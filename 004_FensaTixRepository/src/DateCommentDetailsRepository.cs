/*
 * Reads and writes date comment detail rows through one context the repository owns. Each write
 * opens its own transaction, saves and commits. Upsert looks the entity's Id up first to choose
 * between create and update. The Create-based helpers hand back the same object after the save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
    public class DateCommentDetailsRepository
    {
        private readonly RetailCamControlPanelContext db;
        public DateCommentDetailsRepository()
        {
            this.db = new RetailCamControlPanelContext();
        }

        /// <summary>
        /// Only reached from Upsert after a lookup by the same Id. Copying the Id keeps the tracked
        /// row's key unchanged, while SetValues copies the other scalar values onto it. The save
        /// then writes just the properties whose values differ.
        /// </summary>
        private void Update(DateCommentDetails existingEntity, DateCommentDetails newEntity)
        {
            using (var transaction = this.db.Database.BeginTransaction())
            {
                newEntity.Id = existingEntity.Id;
                this.db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
                this.db.SaveChanges();
                transaction.Commit();
            }

        }

        public List<DateCommentDetails> GetAll()
        {
            return this.db.DateCommentDetails.ToList();
        }

        public List<DateCommentDetails> GetWhere(System.Linq.Expressions.Expression<System.Func<DateCommentDetails, bool>> where)
        {
            return this.db.DateCommentDetails.Where(where).ToList();
        }
        

        public void Create(DateCommentDetails entity)
        {
            using (var transaction = this.db.Database.BeginTransaction())
            {
                this.db.DateCommentDetails.Add(entity);
                this.db.SaveChanges();
                transaction.Commit();
            }
        }

        /// <summary>
        /// The Id is read after Create has saved, so it holds whatever key value the save left on
        /// the entity.
        /// </summary>
        public long CreateAndReturnId(DateCommentDetails entity)
        {
            this.Create(entity);
            return entity.Id;
        }

        public DateCommentDetails CreateAndReturnEntity(DateCommentDetails entity)
        {
            this.Create(entity);
            return entity;
        }

        public void Upsert(DateCommentDetails newEntity)
        {

            // An Id that no stored row has, such as 0 on a new object, leads to Create. A match
            // leads to Update.
            var existingEntity = this.db.DateCommentDetails.FirstOrDefault(x => x.Id == newEntity.Id);

            if (existingEntity == null)
            {
                this.Create(newEntity);
            }
            else
            {
                this.Update(existingEntity, newEntity);
            }
            
        }

        public DateCommentDetails GetOneById(long id)
        {
            return this.db.DateCommentDetails.Where(s => s.Id == id).FirstOrDefault();
        }
        public void Delete(DateCommentDetails entity)
        {
            using (var transaction = this.db.Database.BeginTransaction())
            {
                this.db.DateCommentDetails.Remove(entity);
                this.db.SaveChanges();
                transaction.Commit();
            }
        }
    }
}
