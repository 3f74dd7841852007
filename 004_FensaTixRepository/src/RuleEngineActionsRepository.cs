/*
 * Provides create, read, update and delete over RuleEngineActions through a
 * RetailCamControlPanelContext held by each repository instance, with each write saved in its own
 * transaction. Create adds the entity with the long Id it carries. CreateAndReturnId and
 * CreateAndReturnEntity wrap Create and return either that Id or the same object. Upsert matches
 * on Id, then either creates the entity or copies its values onto the tracked row through Update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
    public class RuleEngineActionsRepository
    {
        private readonly RetailCamControlPanelContext db;

        public RuleEngineActionsRepository()
        {
            this.db = new RetailCamControlPanelContext();
        }
        private void Update(RuleEngineActions existingEntity, RuleEngineActions newEntity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                newEntity.Id = existingEntity.Id;
                db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        public List<RuleEngineActions> GetAll()
        {
            return db.RuleEngineActions.ToList();
        }

        public List<RuleEngineActions> GetWhere(Expression<Func<RuleEngineActions, bool>> where)
        {
            return db.RuleEngineActions.Where(where).ToList();
        }

        public void Create(RuleEngineActions entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.RuleEngineActions.Add(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        /// <summary>
        /// Reads entity.Id after Create's SaveChanges, by which point EF has written any
        /// store-generated key back onto the entity.
        /// </summary>
        public long CreateAndReturnId(RuleEngineActions entity)
        {
            Create(entity);
            return entity.Id;
        }

        public RuleEngineActions CreateAndReturnEntity(RuleEngineActions entity)
        {
            Create(entity);
            return entity;
        }


        public void Upsert(RuleEngineActions newEntity)
        {
            // An entity whose Id matches no row is added by Create with that Id unchanged, unlike
            // the Guid-keyed repositories, which generate a new key.
            var existingEntity = db.RuleEngineActions.FirstOrDefault(x => newEntity.Id == x.Id);
            if (existingEntity == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }
        }


        public RuleEngineActions GetOneById(long id)
        {
            return db.RuleEngineActions.Where(s => s.Id == id)
                .FirstOrDefault();
        }

        public void Delete(RuleEngineActions entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                // Remove only marks the entity as deleted in this context. The row is deleted once
                // SaveChanges succeeds and the transaction commits.
                db.RuleEngineActions.Remove(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }
    }
}
