/*
 * Gives short-lived access to event rows: every method opens its own database context and disposes
 * it before returning, so nothing stays tracked between calls and returned entities are detached.
 * Writes rely on a single SaveChanges or BulkSaveChanges per call rather than an explicit
 * transaction.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Linq;


namespace FensaTix.Repository.RetailCamControlPanel
{
    public class RCCP_EventRepository
    {
        public List<Events> GetAll()
        {
            using (var db = new RetailCamControlPanelContext())
            {
                return db.Events.ToList();
            }
        }
        public Events GetOneById(long id)
        {
            using (var db = new RetailCamControlPanelContext())
            {

                // Returns null when no event has this id.
                return db.Events.FirstOrDefault(entity => entity.Id == id);

            }
        }
        public List<Events> GetWhere(Expression<Func<Events, bool>> where)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                return db.Events.Where(where).ToList();
            }
        }
        public void Create(Events entity)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                db.Events.Add(entity);
                db.SaveChanges();
            }
        }
        public Events CreateAndReturnEntity(Events entity)
        {
            // Create adds this same instance to its context, so any key the database generates is
            // set on it before it is returned.
            Create(entity);
            return entity;
        }
        public void Update(Events entity)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                // Update attaches the detached entity and marks all its properties modified, so
                // every column is written from it, not just the changed ones.
                db.Events.Update(entity);
                db.SaveChanges();
            }
        }
        public void BulkUpdate(List<Events> entity)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                db.Events.UpdateRange(entity);
                db.BulkSaveChanges();
            }
        }
        public void Delete(Events entity)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                db.Events.Remove(entity);
                db.SaveChanges();
            }
        }
        public void AddRange(IEnumerable<Events> entities)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                db.Events.AddRange(entities);
                db.SaveChanges();
            }
        }
    }
}
