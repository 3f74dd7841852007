/*
 * Keeps SupportServicePlan rows in the billing database through a BillingContext that each
 * repository instance owns and shares across its methods. Every write saves immediately. Upsert
 * and BulkUpdate both find the stored row by Id. Upsert sends an unknown Id to Create, which
 * replaces it with a new Guid string, while BulkUpdate skips such an item.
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

    public class Billing_SupportServicePlanRepository
    {
        private readonly Database.BillingContext db;

        public Billing_SupportServicePlanRepository()
        {
            db = new Database.BillingContext();
        }

        private void Update(Database.SupportServicePlan existingEntity, Database.SupportServicePlan newEntity)
        {
            // The key is copied onto newEntity so SetValues leaves the row's Id as it was, while
            // every other property of the tracked row takes newEntity's value.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
        }
        public void Create(Database.SupportServicePlan entity)
        {
            entity.Id = Guid.NewGuid().ToString();
            db.SupportServicePlan.Add(entity);
            db.SaveChanges();
        }
        public void BulkUpdate(List<Database.SupportServicePlan> entityList)
        {
            foreach (Database.SupportServicePlan entity in entityList)
            {
                // An item whose Id is not stored is skipped. Each item is saved on its own, so
                // earlier items stay saved if a later one throws.
                Database.SupportServicePlan existingEntity = db.SupportServicePlan.FirstOrDefault(x => entity.Id == x.Id);
                if (existingEntity == null)
                {
                    continue;
                }
                Update(existingEntity, entity);

            }
        }
        public void DeleteRange(List<Database.SupportServicePlan> entity)
        {
            // The rows are removed together in one SaveChanges.
            db.SupportServicePlan.RemoveRange(entity);
            db.SaveChanges();
        }
        public void Upsert(Database.SupportServicePlan newEntity)
        {
            Database.SupportServicePlan existingEntity = db.SupportServicePlan.FirstOrDefault(x => x.Id == newEntity.Id);

            if (existingEntity == null)
                Create(newEntity);
            else
                Update(existingEntity, newEntity);
        }
        /// <summary>
        /// Entity Framework turns the predicate into a query that ToList runs. When nothing
        /// matches, the result is an empty list rather than null.
        /// </summary>
        public List<Database.SupportServicePlan> GetWhere(Expression<Func<Database.SupportServicePlan, bool>> whereClause)
        {
            return db.SupportServicePlan.Where(whereClause).ToList();
        }
        public List<Database.SupportServicePlan> GetAll()
        {
            return db.SupportServicePlan.ToList();
        }
    }
}
