/*
 * Reads and writes MessageTemplates rows through one RetailCamControlPanelContext, which each
 * repository instance creates and keeps for its whole life, so rows it loads stay tracked by that
 * context. Every write opens a transaction, calls SaveChanges and then commits. Upsert looks a row
 * up by Id and sends it to Create or to the private Update, and the CreateAndReturn methods wrap
 * Create.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class MessageTemplatesRepository
    {
        private readonly RetailCamControlPanelContext db;

        public MessageTemplatesRepository()
        {
            this.db = new RetailCamControlPanelContext();
        }

        /// <summary>
        /// Copies the incoming values onto the tracked row. The Id is taken from the existing row
        /// first, so SetValues never changes the key. If SaveChanges throws, Commit is skipped and
        /// disposing the transaction rolls it back.
        /// </summary>
        private void Update(MessageTemplates existingEntity, MessageTemplates newEntity)
        {
            using var dbCtx = db.Database.BeginTransaction();
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
            dbCtx.Commit();
        }

        public List<MessageTemplates> GetAll()
        {
            return db.MessageTemplates.ToList();
        }

        public List<MessageTemplates> GetWhere(Expression<Func<MessageTemplates, bool>> where)
        {
            return db.MessageTemplates.Where(where).ToList<MessageTemplates>();
        }

        public void Create(MessageTemplates entity)
        {
            using var dbCtx = db.Database.BeginTransaction();
            db.MessageTemplates.Add(entity);

            db.SaveChanges();
            dbCtx.Commit();
        }

        /// <summary>
        /// Reads Id only after Create has saved, so a key set during Add or SaveChanges is already
        /// on the entity.
        /// </summary>
        public Guid CreateAndReturnId(MessageTemplates entity)
        {
            Create(entity);
            return entity.Id;
        }

        public MessageTemplates CreateAndReturnEntity(MessageTemplates entity)
        {
            Create(entity);
            return entity;
        }

        public void Upsert(MessageTemplates newEntity)
        {
            var existingEntity = db.MessageTemplates.FirstOrDefault(x => newEntity.Id == x.Id);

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
        /// Returns null when no row has this Id.
        /// </summary>
        public MessageTemplates GetOneById(Guid id)
        {
            return db.MessageTemplates.Where(s => s.Id == id).FirstOrDefault();
        }

        public void Delete(MessageTemplates entity)
        {
            using var dbCtx = db.Database.BeginTransaction();

            db.MessageTemplates.Remove(entity);
            db.SaveChanges();

            dbCtx.Commit();
        }
    }
}
