/*
 * Provides create, read, upsert and delete access to the EntityCommentDetails table of a
 * RetailCamControlPanelContext, which the instance builds once and reuses for all calls. Create is
 * the single insert path: CreateAndReturnId, CreateAndReturnEntity and the insert branch of Upsert
 * all run through it, each in its own committed transaction. Upsert matches on Id and, when a row
 * exists, copies the new values onto the tracked row through the private Update.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class EntityCommentDetailsRepository
    {
        private readonly RetailCamControlPanelContext db;

        public EntityCommentDetailsRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        private void Update(EntityCommentDetails existingEntity, EntityCommentDetails newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // Setting the key to the tracked row's Id before SetValues keeps the copy from
            // changing the primary key.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
            transaction.Commit();
        }

        public List<EntityCommentDetails> GetAll()
        {
            return db.EntityCommentDetails.ToList();
        }

        public List<EntityCommentDetails> GetWhere(Expression<Func<EntityCommentDetails, bool>> where)
        {
            return db.EntityCommentDetails.Where(where).ToList();
        }

        public void Create(EntityCommentDetails entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.EntityCommentDetails.Add(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        public long CreateAndReturnId(EntityCommentDetails entity)
        {
            this.Create(entity);
            // This value is meaningful only after Create has returned, because SaveChanges is what
            // writes back a database-generated key.
            return entity.Id;
        }

        public EntityCommentDetails CreateAndReturnEntity(EntityCommentDetails entity)
        {
            this.Create(entity);
            return entity;
        }

        public void Upsert(EntityCommentDetails newEntity)
        {
            var existingEntity = db.EntityCommentDetails.FirstOrDefault(x => x.Id == newEntity.Id);

            if (existingEntity == null)
            {
                this.Create(newEntity);
            }
            else
            {
                this.Update(existingEntity, newEntity);
            }
        }

        public EntityCommentDetails GetOneById(long id)
        {
            // Yields null when no row matches.
            return db.EntityCommentDetails.Where(s => s.Id == id).FirstOrDefault();
        }

        public void Delete(EntityCommentDetails entity)
        {
            // Remove attaches an untracked entity and marks it deleted, and SaveChanges then
            // issues the delete.
            using var transaction = db.Database.BeginTransaction();
            db.EntityCommentDetails.Remove(entity);
            db.SaveChanges();
            transaction.Commit();
        }
    }
}
