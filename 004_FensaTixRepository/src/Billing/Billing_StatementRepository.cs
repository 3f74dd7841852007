using FensaTix.Database.Billing;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FensaTix.Repository.Billing
{
    public class Billing_StatementRepository
    {
        private readonly BillingContext db;

        public Billing_StatementRepository()
        {
            db = new BillingContext();
        }

        /// <summary>
        /// Update the existing entity
        /// </summary>
        /// <param name="existingEntity"></param>
        /// <param name="newEntity"></param>
        void Update(Statements existingEntity, Statements newEntity)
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
        public void Create(Statements entity)
        {
            CreateAndReturnEntity(entity);
        }

        public Statements CreateAndReturnEntity(Statements entity)
        {
            // Count and Max are separate unlocked reads, so concurrent creates can get the same
            // Counter.
            int noOfRows = db.Statements.Count();
            // Numbering starts at 1021 for an empty table; otherwise it is the highest Counter +
            // 1. This sequence is separate from the billing summary numbers.
            long maxCounter = noOfRows == 0 ? 1020 : db.Statements.Max(s => s.Counter);
            entity.Counter = maxCounter + 1;
            entity.Id = Guid.NewGuid().ToString();

            db.Statements.Add(entity);

            db.SaveChanges();

            return entity;
        }

        /// <summary>
        /// BulkInsert of statements
        /// </summary>
        /// <param name="entity"></param>
        public void CreateRange(List<Statements> entity)
        {
            // This path sets neither Counter nor Id, so the caller must supply both.
            db.Statements.AddRange(entity);
            db.SaveChanges();
        }


        /// <summary>
        /// Check whether a statement of the account overlaps the given period
        /// </summary>
        /// <returns></returns>
        public bool DoesOverlapExist(string BillingAccountId,  DateTime StartDate, DateTime EndDate)
        {
            // The overlap test includes both ends and compares dates only. Unlike the billing
            // summary check, it ignores IsActual, so any statement of the account counts.
            return db.Set<Statements>().Any(r => r.BillingAccountId == BillingAccountId                                              
                                                  && StartDate.Date <= r.StatementEndDate.Date && r.StatementStartDate.Date <= EndDate.Date);
        }

        /// <summary>
        /// Bulk update the statements provided
        /// </summary>
        /// <param name="entityList"></param>
        public void BulkUpdate(List<Statements> entityList)
        {
            foreach (Statements entity in entityList)
            {
                // If no row matches, the item is skipped. Each item is saved on its own, so earlier
                // items stay saved if a later Update throws.
                Statements existing = db.Statements.FirstOrDefault(x => entity.Id == x.Id);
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
        public void DeleteRange(List<Statements> entity)
        {
            db.Statements.RemoveRange(entity);

            db.SaveChanges();
        }

        /// <summary>
        /// Update if exists else insert
        /// </summary>
        /// <param name="newEntity"></param>
        public void Upsert(Statements newEntity)
        {
            Statements existingEntity = db.Statements.FirstOrDefault(x => x.Id == newEntity.Id);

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
        public List<Statements> GetWhere(System.Linq.Expressions.Expression<Func<Statements, bool>> whereClause)
        {
            return db.Statements.Where(whereClause).ToList();
        }

        /// <summary>
        /// Get all statements
        /// </summary>
        /// <returns></returns>
        public List<Statements> GetAll()
        {
            return db.Statements.ToList();
        }

    }
}
