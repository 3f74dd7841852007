/*
 * Reads and writes MessageJobs rows through one RetailCamControlPanelContext held by each
 * repository instance. Create gives the entity a fresh Guid key and saves it inside an explicit
 * transaction. Upsert looks the entity up by Id, then either creates it or copies its values onto
 * the tracked row through Update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
    public class MessageJobRepository
    {
        /// <summary>
        /// Each repository creates and keeps its own context, so entities it returns stay tracked
        /// by that context, and Update relies on that tracking.
        /// </summary>
        private readonly RetailCamControlPanelContext db;

        public MessageJobRepository()
        {
            this.db = new RetailCamControlPanelContext();
        }

        private void Update(MessageJobs existingEntity, MessageJobs newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            newEntity.Id = existingEntity.Id;
            // SetValues copies the new scalar values onto the tracked row. The Id is copied over
            // first so the key itself does not change.
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
            // If SaveChanges throws, the using disposes the transaction without committing it, so
            // nothing from this call is kept.
            transaction.Commit();
        }

        public List<MessageJobs> GetAll()
        {
            return db.MessageJobs.ToList();
        }

        public List<MessageJobs> GetWhere(Expression<Func<MessageJobs, bool>> where)
        {
            return db.MessageJobs.Where(where).ToList();
        }

        public void Create(MessageJobs entity)
        {
            using var transaction = db.Database.BeginTransaction();
            // Any Id already on the entity is replaced, so an Upsert whose Id matches no row
            // stores the job under a new Guid, which CreateAndReturnId then returns.
            entity.Id = Guid.NewGuid();
            db.MessageJobs.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        public Guid CreateAndReturnId(MessageJobs entity)
        {
            Create(entity);
            return entity.Id;
        }


        public void Upsert(MessageJobs newEntity)
        {
            var existingEntity = db.MessageJobs.FirstOrDefault(x => newEntity.Id == x.Id);
            if (existingEntity == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }
        }


        public MessageJobs GetOneById(Guid id)
        {
            return db.MessageJobs.Where(s => s.Id == id)
                .FirstOrDefault();
        }
    }
}
