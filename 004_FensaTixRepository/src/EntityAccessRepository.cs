using System;
using System.Collections.Generic;
using System.Linq;

using FensaTix.Database.RetailCamControlPanel;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    /// <summary>
    /// Repository for EntityAccesses. One RetailCamControlPanelContext is kept for the instance's
    /// lifetime, so query results stay tracked for Update.
    /// </summary>
    public class EntityAccessRepository
    {
        readonly RetailCamControlPanelContext db;

        public EntityAccessRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        #region Actions

        /// <summary>
        /// Update method require Entity context otherwise will throw error : Database operation expected to affect 1 row(s) but actually affected 0 row(s). Data may have been modified or deleted since entities were loaded.
        /// </summary>
        /// <param name="existingEntity"></param>
        /// <param name="newEntity"></param>
        private void Update(EntityAccesses existingEntity, EntityAccesses newEntity)
        {
            /* To achieve update functionality, we need to set "existing entity's PK column = existing entity's PK column".
             * The reason being is that, who will know the new entity's PK column value?
             * Assuming under the general situation, the action of update is always based on "existing entity PK column value = new entity PK column value".
             * Hence, in update function, make sure to set "existing entity's PK column = existing entity's PK column".
             */
            using var transaction = db.Database.BeginTransaction();
            // Copies the tracked row's Id onto the incoming entity because SetValues copies all
            // mapped properties, and the key must not change.
            newEntity.Id = existingEntity.Id;

            //Set the existing object values with new entity values
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
            transaction.Commit();
        }

        public List<EntityAccesses> GetWhere(Expression<Func<EntityAccesses, bool>> where)
        {
            // The caller's predicate is applied in the query. The result is an empty list when
            // nothing matches.
            return db.EntityAccesses.Where(where).ToList();
        }

        public EntityAccesses GetEntityAccess(Expression<Func<EntityAccesses, bool>> where)
        {
            // Returns null when nothing matches.
            return db.EntityAccesses.Where(where).FirstOrDefault();
        }

        public void Create(EntityAccesses entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.EntityAccesses.Add(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        public void BulkCreate(List<EntityAccesses> entityList)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.EntityAccesses.AddRange(entityList);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        public void BulkDelete(List<EntityAccesses> entityList)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.EntityAccesses.RemoveRange(entityList);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        public string CreateAndReturnId(EntityAccesses entity)
        {
            Create(entity);
            // Id is read only after Create, so it holds whatever the save assigned or kept.
            return entity.Id.ToString();
        }

        public EntityAccesses CreateAndReturnEntity(EntityAccesses entity)
        {
            Create(entity);
            return entity;
        }

        public void Upsert(EntityAccesses newEntity)
        {
            // Matching is on EntityTypeId alone. Every record of one type maps to the first
            // existing row of that type, which is then overwritten.
            var existingEntity = db.EntityAccesses.FirstOrDefault(x => newEntity.EntityTypeId == x.EntityTypeId);
            if (existingEntity == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }
        }

        public List<EntityAccesses> GetAll()
        {
            return db.EntityAccesses.ToList();
        }

        public EntityAccesses GetOneById(string id)
        {
            // First throws InvalidOperationException when no row matches. The comparison is on the
            // Id's string form, so the id must be given in the same format that ToString produces.
            return db.EntityAccesses.Where(x => x.Id.ToString() == id).First();
        }
        #endregion
    }
}
