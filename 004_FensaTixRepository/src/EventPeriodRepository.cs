/*
 * Manages the EventPeriods table through a RetailCamControlPanelContext created in the constructor
 * and shared by all calls, so loaded periods stay tracked between calls. It offers single and bulk
 * inserts and deletes, and lookups by Id or by a caller-supplied expression. Its Upsert inserts
 * through Create when no period has the incoming Id and otherwise overwrites the stored one
 * through the private Update.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class EventPeriodRepository
    {
        private readonly RetailCamControlPanelContext db;
        public EventPeriodRepository()
        {
            db = new RetailCamControlPanelContext();
        }
        public void Create(EventPeriods entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.EventPeriods.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        public void BulkCreate(List<EventPeriods> entities)
        {
            using var transaction = db.Database.BeginTransaction();
            // The whole list is saved with one SaveChanges in one transaction, and an empty list
            // saves nothing.
            db.EventPeriods.AddRange(entities);
            db.SaveChanges();
            transaction.Commit();
        }

        public void BulkDelete(List<EventPeriods> entities)
        {
            using var transaction = db.Database.BeginTransaction();
            // RemoveRange attaches entities this context is not tracking and marks them deleted,
            // so the list may hold periods loaded elsewhere as long as their keys are set.
            db.EventPeriods.RemoveRange(entities);
            db.SaveChanges();
            transaction.Commit();
        }

        private void Update(EventPeriods existingEntity, EventPeriods newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }

        public EventPeriods GetOneById(long id)
        {
            // Null when no period has this Id.
            return db.EventPeriods.Where(s => s.Id == id).FirstOrDefault();
        }


        public List<EventPeriods> GetAll()
        {
            return db.EventPeriods.ToList();
        }

        public List<EventPeriods> GetWhere(Expression<Func<EventPeriods, bool>> where)
        {
            return db.EventPeriods.Where(where).ToList();
        }

        public void Upsert(EventPeriods newEntity)
        {
            var existingEntity = db.EventPeriods.FirstOrDefault(x => x.Id == newEntity.Id);

            if (existingEntity == null)
            {
                this.Create(newEntity);
            }
            else
            {
                this.Update(existingEntity, newEntity);
            }
        }

        public void Delete(EventPeriods entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.EventPeriods.Remove(entity);
            db.SaveChanges();
            transaction.Commit();
        }
    }
}
