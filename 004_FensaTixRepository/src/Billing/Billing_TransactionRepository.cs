/*
 * Records and reads Transactions rows through a BillingContext that one repository instance
 * creates and keeps. Create, Update and DeleteRange each end in SaveChanges, so every call is
 * committed on its own. The lookup-based methods (Upsert, BulkUpdate and BulkCreate) query the
 * stored row by Id. They either copy the new values onto it through Update or insert the item
 * through Create.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using AutoMapper;

namespace FensaTix.Repository.Billing
{
    using Database = FensaTix.Database.Billing;

    public class Billing_TransactionRepository
    {
        private readonly Database.BillingContext db;

        public Billing_TransactionRepository()
        {
            db = new Database.BillingContext();
        }

        private void Update(Database.Transactions existingEntity, Database.Transactions newEntity)
        {
            // Setting the Id first keeps the key unchanged when SetValues copies newEntity onto
            // the tracked row.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
        }
        public void Create(Database.Transactions entity)
        {
            // A new Guid string always becomes the key, overwriting whatever Id the item arrived
            // with.
            entity.Id = Guid.NewGuid().ToString();
            db.Transactions.Add(entity);
            db.SaveChanges();
        }
        public void BulkUpdate(List<Database.Transactions> entityList)
        {
            foreach (Database.Transactions entity in entityList)
            {
                // An item whose Id is not stored is skipped. Each item saves on its own, so a
                // failure leaves the earlier items committed.
                Database.Transactions existingEntity = db.Transactions.FirstOrDefault(x => entity.Id == x.Id);
                if (existingEntity == null)
                {
                    continue;
                }
                Update(existingEntity, entity);

            }
        }
        /// <summary>
        /// For each item, an Id found in the table is updated in place, and an unknown Id is
        /// inserted under a fresh Guid.
        /// </summary>
        public void BulkCreate(List<Database.Transactions> entityList)
        {
            foreach (Database.Transactions entity in entityList)
            {
                Database.Transactions existingEntity = db.Transactions.FirstOrDefault(x => entity.Id == x.Id);
                if (existingEntity != null)
                    Update(existingEntity, entity);
                else
                    Create(entity);
            }
        }
        public void DeleteRange(List<Database.Transactions> entity)
        {
            db.Transactions.RemoveRange(entity);
            db.SaveChanges();
        }
        public void Upsert(Database.Transactions newEntity)
        {
            Database.Transactions existingEntity = db.Transactions.FirstOrDefault(x => x.Id == newEntity.Id);

            if (existingEntity == null)
                Create(newEntity);
            else
                Update(existingEntity, newEntity);
        }
        public List<Database.Transactions> GetWhere(Expression<Func<Database.Transactions, bool>> whereClause)
        {
            // Runs the predicate as a database query and materialises the matches; when none
            // match, the list is empty.
            return db.Transactions.Where(whereClause).ToList();
        }
        public List<Database.Transactions> GetAll()
        {
            return db.Transactions.ToList();
        }
    }
}
