/*
 * Wraps the EntityAttachments table of a CentralServerControlContext with operations to create,
 * bulk create, bulk delete, delete, look up and upsert rows. One context is built in the
 * constructor and shared by every call on the instance, so entities it returns stay tracked and
 * can be passed back to Delete, BulkDelete or Upsert. Each write runs inside a transaction opened
 * on that context. Upsert chooses between Create and the private Update by looking for a row with
 * the same Id.
 */
using FensaTix.Database.CentralServerControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class EntityAttachmentRepository
    {
        /// <summary>
        /// Owned for the repository's lifetime and not disposed in this class, so it keeps tracking
        /// every entity it loads or saves.
        /// </summary>
        private readonly CentralServerControlContext db;
        public EntityAttachmentRepository()
        {
            db = new CentralServerControlContext();
        }

        public long Create(EntityAttachments entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.EntityAttachments.Add(entity);
                db.SaveChanges();
                transaction.Commit();
            }
            // Read after SaveChanges so that any key the database generates, if the model has one,
            // has already been written back to the entity.
            return entity.Id;
        }

        public void BulkCreate(List<EntityAttachments> entities)
        {
            using var transaction = db.Database.BeginTransaction();
            db.EntityAttachments.AddRange(entities);
            db.SaveChanges();
            transaction.Commit();
        }

        public void BulkDelete(List<EntityAttachments> entities)
        {
            using var transaction = db.Database.BeginTransaction();
            db.EntityAttachments.RemoveRange(entities);
            db.SaveChanges();
            transaction.Commit();
        }

        private void Update(EntityAttachments existingEntity, EntityAttachments newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // Copying the key first keeps SetValues from altering the tracked row's primary key.
            // Every other matching property of newEntity then overwrites the tracked values.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }

        public EntityAttachments GetOneById(long id)
        {
            // Returns null when no row has this Id.
            return db.EntityAttachments.Where(s => s.Id == id).FirstOrDefault();
        }

        public List<EntityAttachments> GetAll()
        {
            return db.EntityAttachments.ToList();
        }

        public List<EntityAttachments> GetWhere(Expression<Func<EntityAttachments, bool>> where)
        {
            return db.EntityAttachments.Where(where).ToList();
        }

        public void Upsert(EntityAttachments newEntity)
        {
            var existingEntity = db.EntityAttachments.FirstOrDefault(x => x.Id == newEntity.Id);

            if (existingEntity == null)
            {
                this.Create(newEntity);
            }
            else
            {
                this.Update(existingEntity, newEntity);
            }
        }

        public void Delete(EntityAttachments entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.EntityAttachments.Remove(entity);
            db.SaveChanges();
            transaction.Commit();
        }
    }
}
