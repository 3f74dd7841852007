/*
 * Handles counter allocation history rows in two ways. Create, the two-argument Update, GetAll and
 * GetWhere use the context held by the repository. The one-argument Update and the bulk delete
 * each open a short-lived context of their own and dispose it after saving. The shared-context
 * paths work on entities this instance tracks, while the short-lived ones attach whatever entities
 * they are given.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class CounterAllocationHistoriesRepository
    {
        private readonly RetailCamControlPanelContext db;

        public CounterAllocationHistoriesRepository()
        {
            this.db = new RetailCamControlPanelContext();
        }

        public void Create(CounterAllocationHistories entity)
        {
            using var transaction = db.Database.BeginTransaction();

            this.db.CounterAllocationHistories.Add(entity);
            this.db.SaveChanges();

            transaction.Commit();
        }
        public CounterAllocationHistories CreateAndReturnEntity(CounterAllocationHistories entity)
        {
            Create(entity);
            return entity;
        }

        public void Update(CounterAllocationHistories existingEntity, CounterAllocationHistories newEntity)
        {
            using var transaction = db.Database.BeginTransaction();

            // Keeps the stored key so that copying values onto the tracked row leaves its Id
            // unchanged.
            newEntity.Id = existingEntity.Id;
            this.db.Entry(existingEntity).CurrentValues.SetValues(newEntity);

            transaction.Commit();
            this.db.SaveChanges();
        }

        public void Update(CounterAllocationHistories newEntity)
        {
            // This local context shadows the field and tracks nothing, so Update attaches the
            // entity, marks every property modified and writes the row found by its key.
            using var db = new RetailCamControlPanelContext();
            db.CounterAllocationHistories.Update(newEntity);
            db.SaveChanges();
        }

        public void DeleteCounterAllocationHistoriesBulk(List<CounterAllocationHistories> model)
        {
            // A fresh context, separate from the shared one, attaches each listed entity and
            // deletes it by key in one SaveChanges; an empty list saves nothing.
            using var db = new RetailCamControlPanelContext();
            db.CounterAllocationHistories.RemoveRange(model);
            db.SaveChanges();
        }

        public List<CounterAllocationHistories> GetAll()
        {
            return this.db.CounterAllocationHistories.ToList();
        }

        public List<CounterAllocationHistories> GetWhere(Expression<Func<CounterAllocationHistories, bool>> whereClause)
        {
            // Returns an empty list when no row matches the filter.
            return this.db.CounterAllocationHistories.Where(whereClause).ToList();
        }

    }
}
