/*
 * Manages page-access-company rows: listing, filtering, fetching by Id, creating, deleting, and
 * upserting keyed on Id. Every write runs in an explicit transaction on the context the instance
 * creates in its constructor, and that transaction is committed after SaveChanges returns; if
 * SaveChanges throws, the using disposes the transaction uncommitted. Update has no access
 * modifier and so is private, reached only through Upsert with an entity Upsert has just loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.Database.RetailCamControlPanel;
using Microsoft.EntityFrameworkCore;

namespace FensaTix.Repository
{
    public class FfpageAccessCompaniesRepository
    {
        private readonly RetailCamControlPanelContext db;

        public FfpageAccessCompaniesRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        void Update(FfpageAccessCompanies existingEntity, FfpageAccessCompanies newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // SetValues copies every scalar property, so the stored Id is placed on newEntity
            // first to keep the tracked row's key unchanged.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
            transaction.Commit();
        }

        public List<FfpageAccessCompanies> GetAll()
        {
            return db.FfpageAccessCompanies.ToList();
        }

        public List<FfpageAccessCompanies> GetWhere(Expression<Func<FfpageAccessCompanies, bool>> where)
        {
            // The expression goes to the query provider, so it has to be translatable to SQL.
            return db.FfpageAccessCompanies.Where(where).ToList();
        }

        public void Create(FfpageAccessCompanies entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.FfpageAccessCompanies.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        public long CreateAndReturnId(FfpageAccessCompanies entity)
        {
            Create(entity);
            // The Id read here is whatever the entity holds after SaveChanges, which is where a
            // store-generated key would appear.
            return entity.Id;
        }

        public FfpageAccessCompanies CreateAndReturnEntity(FfpageAccessCompanies entity)
        {
            Create(entity);
            return entity;
        }

        public void Upsert(FfpageAccessCompanies newEntity)
        {
            // When no row has this Id the entity is created; otherwise the row loaded here is
            // tracked by this context, which Update needs before it copies values onto it.
            var existingEntity = db.FfpageAccessCompanies.FirstOrDefault(x => newEntity.Id == x.Id);

            if (existingEntity == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }
        }
        
        public FfpageAccessCompanies GetOneById(long id)
        {
            return db.FfpageAccessCompanies.Where(s => s.Id == id).FirstOrDefault();
        }
        
        public void Delete(FfpageAccessCompanies entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                // Remove marks the entity deleted in this context, attaching it first when another
                // context loaded it.
                db.FfpageAccessCompanies.Remove(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

    }
}
