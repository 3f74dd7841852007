/*
 * Saves and reads UsageDetails rows with a BillingContext that each repository instance creates
 * and shares across its methods. Single writes go through Create and the private Update, and each
 * saves at once. The lookup methods find a stored row by Id and choose between the two.
 * CreateRange differs from BulkCreate: it adds the whole list with one save and keeps the Ids it
 * is given, while BulkCreate saves item by item and gives unmatched items new Guid keys.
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

    public class Billing_UsageDetailRepository
    {
        private readonly Database.BillingContext db;

        public Billing_UsageDetailRepository()
        {
            db = new Database.BillingContext();
        }

        private void Update(Database.UsageDetails existingEntity, Database.UsageDetails newEntity)
        {
            // Copying the key first means SetValues only brings the other properties of the
            // tracked row in line with newEntity.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
        }
        public void Create(Database.UsageDetails entity)
        {
            entity.Id = Guid.NewGuid().ToString();
            db.UsageDetails.Add(entity);
            db.SaveChanges();
        }
        /// <summary>
        /// Items keep whatever Id they carry, and one SaveChanges writes the whole list.
        /// </summary>
        public void CreateRange(List<Database.UsageDetails> entity)
        {
            db.UsageDetails.AddRange(entity);
            db.SaveChanges();
        }
        public void BulkUpdate(List<Database.UsageDetails> entityList)
        {
            foreach (Database.UsageDetails entity in entityList)
            {
                // An item whose Id has no stored row is skipped. Saves happen per item, so a
                // failure leaves the items before it committed.
                Database.UsageDetails existingEntity = db.UsageDetails.FirstOrDefault(x => entity.Id == x.Id);
                if (existingEntity == null)
                {
                    continue;
                }
                Update(existingEntity, entity);

            }
        }
        public void BulkCreate(List<Database.UsageDetails> entityList)
        {
            foreach (Database.UsageDetails entity in entityList)
            {
                Database.UsageDetails existingEntity = db.UsageDetails.FirstOrDefault(x => entity.Id == x.Id);
                if (existingEntity != null)
                    Update(existingEntity, entity);
                else
                    Create(entity);
            }
        }
        public void DeleteRange(List<Database.UsageDetails> entity)
        {
            db.UsageDetails.RemoveRange(entity);
            db.SaveChanges();
        }
        /// <summary>
        /// An unmatched Id goes to Create, which replaces it with a new Guid, so the caller's Id is
        /// kept only when a row already has it.
        /// </summary>
        public void Upsert(Database.UsageDetails newEntity)
        {
            Database.UsageDetails existingEntity = db.UsageDetails.FirstOrDefault(x => x.Id == newEntity.Id);

            if (existingEntity == null)
                Create(newEntity);
            else
                Update(existingEntity, newEntity);
        }
        public List<Database.UsageDetails> GetWhere(Expression<Func<Database.UsageDetails, bool>> whereClause)
        {
            return db.UsageDetails.Where(whereClause).ToList();
        }
        public List<Database.UsageDetails> GetAll()
        {
            return db.UsageDetails.ToList();
        }
    }
}
