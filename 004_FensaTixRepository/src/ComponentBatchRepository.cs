/*
 * Stores and reads component batches through one context kept for the repository's lifetime.
 * Insert forwards to the private Create, which saves inside a transaction. A batch can be fetched
 * by its BatchId name or by its Guid Id, and GetMany lists them all.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.CentralServerControl;

namespace FensaTix.Repository
{
    public class ComponentBatchRepository
    {
        private readonly CentralServerControlContext db;

        public ComponentBatchRepository()
        {
            db = new CentralServerControlContext();
        }

        private void Create(ComponentBatch entity)
        {
            using var trans = db.Database.BeginTransaction();
            db.ComponentBatch.Add(entity);
            db.SaveChanges();
            trans.Commit();
        }
        public void Insert(ComponentBatch entity)
        {
            Create(entity);
        }

        public ComponentBatch GetOne(string componentBatchName)
        {
            return db.ComponentBatch.Where(w => w.BatchId == componentBatchName).FirstOrDefault();
        }

        public ComponentBatch GetOne(Guid componentBatchId)
        {
            return db.ComponentBatch.Where(w => w.Id== componentBatchId).FirstOrDefault();
        }

        public List<ComponentBatch> GetMany()
        {
            // The order is by BatchId text, not by any number inside it, so "B9" is listed before
            // "B10".
            return db.ComponentBatch.OrderByDescending(o => o.BatchId).ToList();
        }
    }
}
