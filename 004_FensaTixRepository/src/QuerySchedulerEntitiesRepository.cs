using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
    /// <summary>
    /// Holds one context for its lifetime, so entities read through it stay tracked and can be
    /// passed to Delete, DeleteRange or Update.
    /// </summary>
    public class QuerySchedulerEntitiesRepository
    {
        private readonly RetailCamControlPanelContext db;

        public QuerySchedulerEntitiesRepository()
        {
            db = new RetailCamControlPanelContext();
        }


        /// <summary>
        /// This method is used to update QuerySchedulerEntities into the database.
        /// </summary>
        /// <param name="existingEntity">QuerySchedulerEntities that we have to update.</param>
        /// <param name="newEntity">QuerySchedulerEntities holding the new values.</param>
        private void Update(QuerySchedulerEntities existingEntity, QuerySchedulerEntities newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // Id is copied from the stored row so SetValues keeps the key; every other property,
            // including nulls, comes from newEntity.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }


        /// <summary>
        /// This method is used to insert QuerySchedulerEntities entity into the database.
        /// </summary>
        /// <param name="entity">QuerySchedulerEntities entity that we have to create.</param>
        public void Create(QuerySchedulerEntities entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.QuerySchedulerEntities.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        /// <summary>
        /// This method is used to insert QuerySchedulerEntities entity into the database.
        /// </summary>
        /// <param name="entity">QuerySchedulerEntities entity that we have to create.</param>
        /// <returns>The created entity</returns>
        public QuerySchedulerEntities CreateAndReturnEntity(QuerySchedulerEntities entity)
        {
            // SaveChanges fills the store-generated Id into this instance, so the returned object
            // carries it.
            Create(entity);
            return entity;
        }

        public void CreateRange(List<QuerySchedulerEntities> entity)
        {
            using var transaction = db.Database.BeginTransaction();
            // One SaveChanges in one transaction: either every row is committed or none is.
            db.QuerySchedulerEntities.AddRange(entity);
            db.SaveChanges();
            transaction.Commit();
        }


        /// <summary>
        /// Each entity is looked up by Id and updated in its own transaction, so if one item
        /// throws, earlier items stay saved.
        /// </summary>
        public void BulkUpdate(List<QuerySchedulerEntities> entityList)
        {
            foreach (QuerySchedulerEntities entity in entityList)
            {
                var existingEntity = db.QuerySchedulerEntities.FirstOrDefault(x => entity.Id == x.Id);
                if (existingEntity == null)
                {
                    continue;
                }
                Update(existingEntity, entity);
            }
        }

        /// <summary>
        /// This method is used to delete QuerySchedulerEntities entity from the database.
        /// </summary>
        /// <param name="entity">QuerySchedulerEntities entity that we have to delete.</param>
        public void Delete(QuerySchedulerEntities entity)
        {
            using var transaction = db.Database.BeginTransaction();
            // The entity must be tracked by this context or carry a key it can attach by.
            db.QuerySchedulerEntities.Remove(entity);
            db.SaveChanges();
            transaction.Commit();
        }


        /// <summary>
        /// This method is used to delete multiple QuerySchedulerEntities entities from the database.
        /// </summary>
        /// <param name="entity">QuerySchedulerEntities entities that we have to delete.</param>
        public void DeleteRange(List<QuerySchedulerEntities> entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.QuerySchedulerEntities.RemoveRange(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        /// <summary>
        /// This method is used to insert/update QuerySchedulerEntities into the database.
        /// </summary>
        /// <param name="newEntity">QuerySchedulerEntities that we have to insert/update.</param>
        public void Upsert(QuerySchedulerEntities newEntity)
        {
            // Id is the upsert key; an Id that matches no stored row leads to Create.
            var existingEntity = db.QuerySchedulerEntities.FirstOrDefault(x => x.Id == newEntity.Id);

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
        /// This method is used to get QuerySchedulerEntities from the database.
        /// </summary>
        /// <param name="whereClause">Where clause in lamda expression.</param>
        /// <returns>QuerySchedulerEntities</returns>
        public List<QuerySchedulerEntities> GetWhere(Expression<Func<QuerySchedulerEntities, bool>> whereClause)
        {
            return db.QuerySchedulerEntities.Where(whereClause).ToList();
        }

        /// <summary>
        /// This method is used to get all QuerySchedulerEntities from the database.
        /// </summary>
        /// <returns>List<QuerySchedulerEntities></returns>
        public List<QuerySchedulerEntities> GetAll()
        {
            return db.QuerySchedulerEntities.ToList();
        }

        /// <summary>
        /// This method is used to get one QuerySchedulerEntities by id from the database.
        /// </summary>
        /// <returns>QuerySchedulerEntities</returns>
        public QuerySchedulerEntities GetOneById(long Id)
        {
            // Returns null when no row has this Id.
            return db.QuerySchedulerEntities.Where(x => x.Id == Id).FirstOrDefault();
        }

    }
}
