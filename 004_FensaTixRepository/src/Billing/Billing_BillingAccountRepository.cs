using FensaTix.Database.Billing;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FensaTix.Repository.Billing
{
    public class Billing_BillingAccountRepository
    {
        private readonly BillingContext db;

        public Billing_BillingAccountRepository()
        {
            db = new BillingContext();
        }

        /// <summary>
        /// Update the existing entity
        /// </summary>
        /// <param name="existingEntity"></param>
        /// <param name="newEntity"></param>
        void Update(BillingAccount existingEntity, BillingAccount newEntity)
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
        public void Create(BillingAccount entity)
        {
            //Create a new object
            CreateAndReturnEntity(entity);
        }

        public BillingAccount CreateAndReturnEntity(BillingAccount entity)
        {
            // Any Id set by the caller is replaced, so an Upsert with an unknown Id inserts a row
            // under a new GUID, and that GUID is written back onto the passed object.
            entity.Id = Guid.NewGuid().ToString();
            db.BillingAccount.Add(entity);

            db.SaveChanges();

            return entity;
        }

        /// <summary>
        /// BulkInsert of billing accounts
        /// </summary>
        /// <param name="entity"></param>
        public void CreateRange(List<BillingAccount> entity)
        {
            // Ids are not generated here, so every entity must already have a unique Id set.
            db.BillingAccount.AddRange(entity);
            db.SaveChanges();
        }



        /// <summary>
        /// Bulk update the billing accounts provided
        /// </summary>
        /// <param name="entityList"></param>
        public void BulkUpdate(List<BillingAccount> entityList)
        {
            foreach (BillingAccount entity in entityList)
            {
                // If no row matches, the item is skipped. Items are saved one by one, so if a later
                // Update throws, any items before it have already been saved.
                BillingAccount existing = db.BillingAccount.FirstOrDefault(x => entity.Id == x.Id);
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
        public void DeleteRange(List<BillingAccount> entity)
        {
            db.BillingAccount.RemoveRange(entity);

            db.SaveChanges();
        }

        /// <summary>
        /// Update if exists else insert
        /// </summary>
        /// <param name="newEntity"></param>
        public void Upsert(BillingAccount newEntity)
        {
            // A null Id never matches a row, so it always leads to Create with a fresh GUID.
            BillingAccount existingEntity = db.BillingAccount.FirstOrDefault(x => x.Id == newEntity.Id);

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
        public List<BillingAccount> GetWhere(System.Linq.Expressions.Expression<Func<BillingAccount, bool>> whereClause)
        {
            return db.BillingAccount.Where(whereClause).ToList();
        }

        /// <summary>
        /// Get all billing accounts
        /// </summary>
        /// <returns></returns>
        public List<BillingAccount> GetAll()
        {
            return db.BillingAccount.ToList();
        }

    }
}
