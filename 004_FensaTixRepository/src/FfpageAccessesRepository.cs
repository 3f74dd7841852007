/*
 * Manages page-access rows with the same pattern as the other repositories: a context created per
 * instance, reads through plain or expression-filtered queries, and writes wrapped in explicit
 * transactions committed after SaveChanges. Upsert is keyed on Id and is the only way in to the
 * private Update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.Database.RetailCamControlPanel;
using Microsoft.EntityFrameworkCore;

namespace FensaTix.Repository
{
    public class FfpageAccessesRepository
    {
        private readonly RetailCamControlPanelContext db;

        public FfpageAccessesRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        private void Update(FfpageAccesses existingEntity, FfpageAccesses newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // Keeps the tracked row's key: the stored Id goes onto newEntity before SetValues
            // copies all scalar properties across.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
            transaction.Commit();
        }

        public List<FfpageAccesses> GetAll()
        {
            return db.FfpageAccesses.ToList();
        }

        public List<FfpageAccesses> GetWhere(Expression<Func<FfpageAccesses, bool>> where)
        {
            // The predicate is translated to SQL, so it may only use members and calls the
            // provider can translate.
            return db.FfpageAccesses.Where(where).ToList();
        }

        public void Create(FfpageAccesses entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.FfpageAccesses.Add(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        public long CreateAndReturnId(FfpageAccesses entity)
        {
            Create(entity);
            // Returns the Id the entity carries after Create's SaveChanges, where a
            // store-generated key would have been filled in.
            return entity.Id;
        }

        public FfpageAccesses CreateAndReturnEntity(FfpageAccesses entity)
        {
            Create(entity);
            return entity;
        }

        public void Upsert(FfpageAccesses newEntity)
        {
            // An Id with no matching row sends the entity to Create; a match gives Update an
            // entity already tracked by this context.
            var existingEntity = db.FfpageAccesses.FirstOrDefault(x => newEntity.Id == x.Id);

            if (existingEntity == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }
        }

        public FfpageAccesses GetOneById(long id)
        {
            return db.FfpageAccesses.Where(s => s.Id == id).FirstOrDefault();
        }

        public void Delete(FfpageAccesses entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                // Remove on an entity this context does not track attaches it and marks it
                // deleted; SaveChanges then deletes by key.
                db.FfpageAccesses.Remove(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }
    }
}
