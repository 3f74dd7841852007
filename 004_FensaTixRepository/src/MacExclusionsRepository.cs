/*
 * Adds, changes, removes and queries MacExclusions rows. Create, BulkCreate, the two-argument
 * Update and the reads share the context built in the constructor. The one-argument Update, Delete
 * and BulkDelete each create a context, save once and dispose it.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class MacExclusionsRepository
    {
        private readonly RetailCamControlPanelContext db;
        public MacExclusionsRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        public void Create(MacExclusions entity)
        {
            using var t = db.Database.BeginTransaction();
            db.MacExclusions.Add(entity);
            db.SaveChanges();
            t.Commit();
        }
        public void BulkCreate(List<MacExclusions> entity)
        {
            // AddRange and a single SaveChanges inside the transaction insert the whole list
            // together. An empty list adds nothing.
            using var t = db.Database.BeginTransaction();
            db.MacExclusions.AddRange(entity);
            db.SaveChanges();
            t.Commit();
        }
        public void Update(MacExclusions existingEntity, MacExclusions newEntity)
        {
            using var t = db.Database.BeginTransaction();
            // Aligns the key so that SetValues on the tracked row copies only the non-key values
            // from newEntity.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            t.Commit();
            db.SaveChanges();
        }
        public void Update(MacExclusions newEntity)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                db.MacExclusions.Update(newEntity);
                db.SaveChanges();
            }
        }
        public void Delete(MacExclusions newEntity)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                // Remove attaches the entity to this context if needed and marks it deleted, so
                // SaveChanges removes the row by its key.
                db.MacExclusions.Remove(newEntity);
                db.SaveChanges();
            }
        }
        public void BulkDelete(List<MacExclusions> newEntity)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                db.MacExclusions.RemoveRange(newEntity);
                db.SaveChanges();
            }
        }

        public List<MacExclusions> GetAll()
        {
            return db.MacExclusions.ToList();
        }
        public List<MacExclusions> GetWhere(Expression<Func<MacExclusions, bool>> whereClause)
        {
            return db.MacExclusions.Where(whereClause).ToList();
        }
    }
}
