using FensaTix.Database.Billing;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FensaTix.Repository.Billing
{
    public class Billing_BillingSummaryRepository
    {
        private readonly BillingContext db;

        public Billing_BillingSummaryRepository()
        {
            db = new BillingContext();
        }

        /// <summary>
        /// Update the existing entity
        /// </summary>
        /// <param name="existingEntity"></param>
        /// <param name="newEntity"></param>
        void Update(BillingSummary existingEntity, BillingSummary newEntity)
        {
            newEntity.Id = existingEntity.Id;

            //Update the existing entity with new values
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
        }

        /// <summary>
        /// Used to create a new entity in database
        /// </summary>
        /// <param name="entity"></param>
        public void Create(BillingSummary entity)
        {
            CreateAndReturnEntity(entity);
        }

        public BillingSummary CreateAndReturnEntity(BillingSummary entity)
        {
           // Count and Max are two separate reads with no lock, so two concurrent creates can read
           // the same maximum and get the same Counter.
           int noOfRows = db.BillingSummary.Count();
            // An empty table starts the numbering at 1021, for example 0 rows gives 1020 + 1;
            // otherwise the number is the highest stored Counter + 1.
            long maxCounter = noOfRows == 0 ? 1020 : db.BillingSummary.Max(s => s.Counter);
            entity.Counter =  maxCounter+ 1;
            entity.Id = Guid.NewGuid().ToString();

            db.BillingSummary.Add(entity);

            db.SaveChanges();

            return entity;
        }

        /// <summary>
        /// BulkInsert of billing summaries
        /// </summary>
        /// <param name="entity"></param>
        public void CreateRange(List<BillingSummary> entity)
        {
            // This path sets neither Counter nor Id, so the caller must supply both.
            db.BillingSummary.AddRange(entity);
            db.SaveChanges();
        }

        /// <summary>
        /// Check whether a billing summary of the account overlaps the given period
        /// </summary>
        /// <returns></returns>
        public bool DoesOverlapExist(string BillingAccount, string IsActual, DateTime StartDate, DateTime EndDate)
        {
            // Two date ranges overlap when each one starts on or before the other ends. The
            // comparison uses dates only and includes both ends, so a period ending on the 10th
            // overlaps one starting on the 10th.
            return db.Set<BillingSummary>().Any(r => r.BillingAccountId == BillingAccount
                                                  && r.IsActual == IsActual
                                                  && StartDate.Date <= r.EndDate.Date && r.StartDate.Date <= EndDate.Date);
        }



        /// <summary>
        /// Bulk update the billing summaries provided
        /// </summary>
        /// <param name="entityList"></param>
        public void BulkUpdate(List<BillingSummary> entityList)
        {
            foreach (BillingSummary entity in entityList)
            {
                BillingSummary existing = db.BillingSummary.FirstOrDefault(x => entity.Id == x.Id);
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
        public void DeleteRange(List<BillingSummary> entity)
        {
            db.BillingSummary.RemoveRange(entity);

            db.SaveChanges();
        }

        /// <summary>
        /// Update if exists else insert
        /// </summary>
        /// <param name="newEntity"></param>
        public BillingSummary Upsert(BillingSummary newEntity)
        {
            // When a new row is created, the returned object is newEntity itself, with its Counter
            // and Id now filled in.
            BillingSummary existingEntity = db.BillingSummary.FirstOrDefault(x => x.Id == newEntity.Id);

            if (existingEntity == null)
            {
                existingEntity = CreateAndReturnEntity(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }
            return existingEntity;
        }


        /// <summary>
        /// Get a list of matching entities based on the where clause
        /// </summary>
        /// <param name="whereClause"></param>
        /// <returns></returns>
        public List<BillingSummary> GetWhere(System.Linq.Expressions.Expression<Func<BillingSummary, bool>> whereClause)
        {
            return db.BillingSummary.Where(whereClause).ToList();
        }

        /// <summary>
        /// Get all billing summaries
        /// </summary>
        /// <returns></returns>
        public List<BillingSummary> GetAll()
        {
            return db.BillingSummary.ToList();
        }

    }
}
