/*
 * Manages AreaPlots rows through one RetailCamControlPanelContext created with the repository and
 * reused by every method, so rows read here stay tracked for later writes on the same instance.
 * Create, CreateRange and DeleteRange each save inside a transaction. Upsert decides between
 * insert and update by looking the Id up first. Update then copies the incoming values onto the
 * tracked row instead of attaching the new object. Reads fetch plots by area or by a caller's
 * predicate.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FensaTix.Repository
{
    public class AreaPlotsRepository
    {
        private readonly RetailCamControlPanelContext db;

        public AreaPlotsRepository()
        {
            this.db = new RetailCamControlPanelContext();

        }
        private void Update(AreaPlots existingEntity, AreaPlots newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // Keeps the key unchanged when the values are copied across.
            newEntity.Id = existingEntity.Id;
            // Copies scalar values onto the tracked row and flags only the changed ones, so the
            // UPDATE touches just those columns.
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }
        public void Create(AreaPlots entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.AreaPlots.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        public void CreateRange(List<AreaPlots> entity)
        {
            using var transaction = db.Database.BeginTransaction();
            // The whole list is written by one SaveChanges, so one failing row makes the call
            // throw before the transaction commits.
            db.AreaPlots.AddRange(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        public void DeleteRange(List<AreaPlots> entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.AreaPlots.RemoveRange(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        public void Upsert(AreaPlots newEntity)
        {
            // With no matching Id, the entity is inserted as given. With a match, its values
            // replace those of the stored row.
            var existingEntity = db.AreaPlots.FirstOrDefault(x => x.Id == newEntity.Id);
            if (existingEntity == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }

        }
        public List<AreaPlots> GetManyByAreaId(long areaId)
        {
            // An area with no plots gives an empty list rather than null.
            return db.AreaPlots.Where(x => x.AreaId == areaId).ToList();
        }
        public List<AreaPlots> GetWhere(System.Linq.Expressions.Expression<Func<AreaPlots, bool>> where)
        {
            // The predicate is translated by the provider and runs in the database.
            return db.AreaPlots.Where(where).ToList();
        }
    }
}
