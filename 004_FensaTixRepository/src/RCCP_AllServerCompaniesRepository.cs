using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FensaTix.Repository
{
    /// <summary>
    /// Holds one context for its lifetime, so entities from GetAll and GetWhere stay tracked and
    /// can be passed to DeleteRange or Update.
    /// </summary>
    public class RCCP_AllServerCompaniesRepository
    {
        private readonly RetailCamControlPanelContext db;
        public RCCP_AllServerCompaniesRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        /// <summary>
        /// This method is used to update AllServerCompanies into the database.
        /// </summary>
        /// <param name="existingEntity">AllServerCompanies that we have to update.</param>
        /// <param name="newEntity">AllServerCompanies holding the new values.</param>
        private void Update(AllServerCompanies existingEntity, AllServerCompanies newEntity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                // Id is copied from the stored row so SetValues keeps the key; all other properties,
                // including nulls, are overwritten from newEntity.
                newEntity.Id = existingEntity.Id;
                db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
                transaction.Commit();
                db.SaveChanges();
            }
        }

        /// <summary>
        /// This method is used to insert AllServerCompanies entity into the database.
        /// </summary>
        /// <param name="entity">AllServerCompanies entity that we have to create.</param>
        public void Create(AllServerCompanies entity)
        {
            // The row is committed only after SaveChanges succeeds inside the transaction.
            using (var transaction = db.Database.BeginTransaction())
            {
                db.AllServerCompanies.Add(entity);
                db.SaveChanges();
                transaction.Commit();
            }

        }


        /// <summary>
        /// This method is used to insert multiple AllServerCompanies entities into the database.
        /// </summary>
        /// <param name="entity">AllServerCompanies entities that we have to create.</param>
        public void CreateRange(List<AllServerCompanies> entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                // All rows are saved by one SaveChanges in one transaction, so the batch is committed
                // whole or not at all.
                db.AllServerCompanies.AddRange(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }


        /// <summary>
        /// Each entity is matched by Id and updated in its own transaction; an exception part way
        /// leaves earlier items committed.
        /// </summary>
        public void BulkUpdate(List<AllServerCompanies> entityList)
        {
            foreach (AllServerCompanies entity in entityList)
            {
                var existingEntity = db.AllServerCompanies.FirstOrDefault(x => entity.Id == x.Id);
                if (existingEntity == null)
                {
                    continue;
                }
                Update(existingEntity, entity);
            }
        }


        /// <summary>
        /// This method is used to delete multiple AllServerCompanies entities from the database.
        /// </summary>
        /// <param name="entity">AllServerCompanies entities that we have to delete.</param>
        public void DeleteRange(List<AllServerCompanies> entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                // The entities must be tracked by this context or carry keys it can attach by; an
                // empty list saves nothing.
                db.AllServerCompanies.RemoveRange(entity);
                db.SaveChanges();
                transaction.Commit();
            }

        }


        /// <summary>
        /// This method is used to insert/update AllServerCompanies into the database.
        /// </summary>
        /// <param name="newEntity">AllServerCompanies that we have to insert/update.</param>
        public void Upsert(AllServerCompanies newEntity)
        {
            // Id is the upsert key; an Id that matches no stored row leads to Create.
            var existingEntity = db.AllServerCompanies.FirstOrDefault(x => x.Id == newEntity.Id);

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
        /// This method is used to get AllServerCompanies from the database.
        /// </summary>
        /// <param name="whereClause">Where clause in lamda expression.</param>
        /// <returns>List<AllServerCompanies></returns>
        public List<AllServerCompanies> GetWhere(System.Linq.Expressions.Expression<Func<AllServerCompanies, bool>> whereClause)
        {
            // The expression is translated by the provider, so it may only use members that map to
            // SQL.
            return db.AllServerCompanies.Where(whereClause).ToList();
        }

        /// <summary>
        /// This method is used to get all AllServerCompanies from the database.
        /// </summary>
        /// <returns>List<AllServerCompanies></returns>
        public List<AllServerCompanies> GetAll()
        {
            return db.AllServerCompanies.ToList();
        }


    }
}
