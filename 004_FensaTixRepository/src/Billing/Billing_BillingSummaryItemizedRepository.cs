using FensaTix.Database.Billing;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FensaTix.Repository.Billing
{
    public class Billing_BillingSummaryItemizedRepository
    {
        private readonly BillingContext db;

        public Billing_BillingSummaryItemizedRepository()
        {
            db = new BillingContext();
        }

        /// <summary>
        /// Update the existing entity
        /// </summary>
        /// <param name="existingEntity"></param>
        /// <param name="newEntity"></param>
        void Update(BillingSummaryItemized existingEntity, BillingSummaryItemized newEntity)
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
        public void Create(BillingSummaryItemized entity)
        {
            // Any Id set by the caller is replaced, so Upsert with an unknown Id stores the row
            // under a new GUID.
            entity.Id = Guid.NewGuid().ToString();
            db.BillingSummaryItemized.Add(entity);

            db.SaveChanges();
        }

        /// <summary>
        /// BulkInsert of itemized billing summaries
        /// </summary>
        /// <param name="entity"></param>
        public void CreateRange(List<BillingSummaryItemized> entity)
        {
            // Ids are not generated here, so the entities must already carry unique Ids.
            db.BillingSummaryItemized.AddRange(entity);
            db.SaveChanges();
        }



        /// <summary>
        /// Bulk update the itemized billing summaries provided
        /// </summary>
        /// <param name="entityList"></param>
        public void BulkUpdate(List<BillingSummaryItemized> entityList)
        {
            foreach (BillingSummaryItemized entity in entityList)
            {
                // If no row matches, the item is skipped. Items are saved one by one, so earlier
                // items stay saved if a later Update throws.
                BillingSummaryItemized existing = db.BillingSummaryItemized.FirstOrDefault(x => entity.Id == x.Id);
                if (existing == null)
                {
                    continue;
                }
                Update(existing, entity);
            }
        }

        /// <summary>
        /// Delete the specified entities
        /// </summary>
        /// <param name="entity"></param>
        public void DeleteRange(List<BillingSummaryItemized> entity)
        {
            db.BillingSummaryItemized.RemoveRange(entity);

            db.SaveChanges();
        }

        /// <summary>
        /// Update if exists else insert
        /// </summary>
        /// <param name="newEntity"></param>
        public void Upsert(BillingSummaryItemized newEntity)
        {
            BillingSummaryItemized existingEntity = db.BillingSummaryItemized.FirstOrDefault(x => x.Id == newEntity.Id);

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
        public List<BillingSummaryItemized> GetWhere(System.Linq.Expressions.Expression<Func<BillingSummaryItemized, bool>> whereClause)
        {
            return db.BillingSummaryItemized.Where(whereClause).ToList();
        }

        /// <summary>
        /// Get all itemized billing summaries
        /// </summary>
        /// <returns></returns>
        public List<BillingSummaryItemized> GetAll()
        {
            return db.BillingSummaryItemized.ToList();
        }

    }
}
