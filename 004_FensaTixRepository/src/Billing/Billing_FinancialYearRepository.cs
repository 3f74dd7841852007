using FensaTix.Database.Billing;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FensaTix.Repository.Billing
{
    public class Billing_FinancialYearRepository
    {
        private readonly BillingContext db;

        public Billing_FinancialYearRepository()
        {
            db = new BillingContext();
        }

        /// <summary>
        /// Update the existing entity
        /// </summary>
        /// <param name="existingEntity"></param>
        /// <param name="newEntity"></param>
        void Update(FinancialYear existingEntity, FinancialYear newEntity)
        {
            // The key of the incoming object is overwritten with the tracked key, so SetValues
            // never tries to change the primary key.
            newEntity.Id = existingEntity.Id;

            //Update the existing entity with new values
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
        }

        /// <summary>
        /// Used to create a new entity in database
        /// </summary>
        /// <param name="entity"></param>
        public void Create(FinancialYear entity)
        {
            // Any caller Id is replaced with a new GUID, so the Id matched in BulkCreate or Upsert
            // is not the one that gets stored.
            entity.Id = Guid.NewGuid().ToString();
            db.FinancialYear.Add(entity);

            db.SaveChanges();
        }

        /// <summary>
        /// Bulk update the financial years provided
        /// </summary>
        /// <param name="entityList"></param>
        public void BulkUpdate(List<FinancialYear> entityList)
        {
            foreach (FinancialYear entity in entityList)
            {
                // If no row matches, the item is skipped. Each item is saved on its own, so earlier
                // items stay saved if a later Update throws.
                FinancialYear existing = db.FinancialYear.FirstOrDefault(x => entity.Id == x.Id);
                if (existing == null)
                {
                    continue;
                }
                Update(existing, entity);
            }
        }

        /// <summary>
        /// Bulk create or update the financial years provided
        /// </summary>
        /// <param name="entityList"></param>
        public void BulkCreate(List<FinancialYear> entityList)
        {
            // Each item is saved on its own, so a failure partway leaves the earlier items stored.
            foreach (FinancialYear entity in entityList)
            {
                FinancialYear existing = db.FinancialYear.FirstOrDefault(x => entity.Id == x.Id);
                if (existing != null)
                {
                    Update(existing, entity);
                }
                else
                {
                    Create(entity);
                }
            }
        }

        /// <summary>
        /// Delete the specified entities
        /// </summary>
        /// <param name="entity"></param>
        public void DeleteRange(List<FinancialYear> entity)
        {
            // Entities that are not tracked are attached and marked Deleted, so only their keys
            // need to be set.
            db.FinancialYear.RemoveRange(entity);

            db.SaveChanges();
        }

        /// <summary>
        /// Update if exists else insert
        /// </summary>
        /// <param name="newEntity"></param>
        public void Upsert(FinancialYear newEntity)
        {
            FinancialYear existingEntity = db.FinancialYear.FirstOrDefault(x => x.Id == newEntity.Id);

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
        /// Get a list of matching entities based on the where clause
        /// </summary>
        /// <param name="whereClause"></param>
        /// <returns></returns>
        public List<FinancialYear> GetWhere(System.Linq.Expressions.Expression<Func<FinancialYear, bool>> whereClause)
        {
            return db.FinancialYear.Where(whereClause).ToList();
        }

        /// <summary>
        /// Get all financial years
        /// </summary>
        /// <returns></returns>
        public List<FinancialYear> GetAll()
        {
            return db.FinancialYear.ToList();
        }

    }
}
