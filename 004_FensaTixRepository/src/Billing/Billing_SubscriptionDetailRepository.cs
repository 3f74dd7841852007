/*
 * Stores and reads SubscriptionDetail rows through one BillingContext that each repository
 * instance creates and reuses for every call. Each write calls SaveChanges at once. Create gives
 * the row a fresh Guid string as its key, and the private Update copies a caller's object onto the
 * stored row that the context already tracks. BulkUpdate, BulkCreate and Upsert each look an item
 * up by Id first, then send it to Update or Create.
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

    public class Billing_SubscriptionDetailRepository
    {
        private readonly Database.BillingContext db;

        public Billing_SubscriptionDetailRepository()
        {
            db = new Database.BillingContext();
        }

        /// <summary>
        /// Copying the stored Id onto newEntity keeps the key equal before SetValues copies every
        /// value onto the tracked row, and it also changes the caller's object.
        /// </summary>
        private void Update(Database.SubscriptionDetail existingEntity, Database.SubscriptionDetail newEntity)
        {
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
        }
        public void Create(Database.SubscriptionDetail entity)
        {
            // Any Id the caller set is replaced. An item from BulkCreate or Upsert whose Id, say
            // "a1", matched no row is stored under a new Guid instead.
            entity.Id = Guid.NewGuid().ToString();
            db.SubscriptionDetail.Add(entity);
            db.SaveChanges();
        }
        public void BulkUpdate(List<Database.SubscriptionDetail> entityList)
        {
            foreach (Database.SubscriptionDetail entity in entityList)
            {
                // An item whose Id is not in the table is skipped. Each item is saved separately,
                // so earlier items stay saved if a later one throws.
                Database.SubscriptionDetail existingEntity = db.SubscriptionDetail.FirstOrDefault(x => entity.Id == x.Id);
                if (existingEntity == null)
                {
                    continue;
                }
                Update(existingEntity, entity);

            }
        }
        /// <summary>
        /// Despite the name, this is a per-item upsert: matched Ids are updated and the rest
        /// inserted, each with its own save.
        /// </summary>
        public void BulkCreate(List<Database.SubscriptionDetail> entityList)
        {
            foreach (Database.SubscriptionDetail entity in entityList)
            {
                Database.SubscriptionDetail existingEntity = db.SubscriptionDetail.FirstOrDefault(x => entity.Id == x.Id);
                if (existingEntity != null)
                    Update(existingEntity, entity);
                else
                    Create(entity);
            }
        }
        public void DeleteRange(List<Database.SubscriptionDetail> entity)
        {
            // All listed rows are deleted by one SaveChanges.
            db.SubscriptionDetail.RemoveRange(entity);
            db.SaveChanges();
        }
        public void Upsert(Database.SubscriptionDetail newEntity)
        {
            Database.SubscriptionDetail existingEntity = db.SubscriptionDetail.FirstOrDefault(x => x.Id == newEntity.Id);

            if (existingEntity == null)
                Create(newEntity);
            else
                Update(existingEntity, newEntity);
        }
        public List<Database.SubscriptionDetail> GetWhere(Expression<Func<Database.SubscriptionDetail, bool>> whereClause)
        {
            return db.SubscriptionDetail.Where(whereClause).ToList();
        }
        public List<Database.SubscriptionDetail> GetAll()
        {
            return db.SubscriptionDetail.ToList();
        }
    }
}
