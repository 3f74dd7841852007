/*
 * Provides reads and writes for event types, each through a fresh database context that is
 * disposed at the end of the call, so no state is kept between calls and results come back
 * untracked.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Linq;


namespace FensaTix.Repository.RetailCamControlPanel
{
    public class RCCP_EventTypeRepository
    {
        public List<EventTypes> GetAll()
        {
            using (var db = new RetailCamControlPanelContext())
            {
                return db.EventTypes.ToList();
            }
        }
        public EventTypes GetOneById(long id)
        {
            using (var db = new RetailCamControlPanelContext())
            {

                // Yields null when no event type has the given id.
                return db.EventTypes.FirstOrDefault(entity => entity.Id == id);

            }
        }
        public List<EventTypes> GetWhere(Expression<Func<EventTypes, bool>> where)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                return db.EventTypes.Where(where).ToList();
            }
        }
        public void Create(EventTypes entity)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                db.EventTypes.Add(entity);
                db.SaveChanges();
            }
        }
        public EventTypes CreateAndReturnEntity(EventTypes entity)
        {
            // The same object that was passed in is returned, and SaveChanges inside Create has
            // already set any database-generated key on it.
            Create(entity);
            return entity;
        }
        public void Update(EventTypes entity)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                // Because the entity arrives untracked, Update attaches it and flags every
                // property modified, so properties left unset on it also overwrite the stored
                // values.
                db.EventTypes.Update(entity);
                db.SaveChanges();
            }
        }
        public void BulkUpdate(List<EventTypes> entity)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                db.EventTypes.UpdateRange(entity);
                db.BulkSaveChanges();
            }
        }
        public void Delete(EventTypes entity)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                db.EventTypes.Remove(entity);
                db.SaveChanges();
            }
        }
        public void AddRange(IEnumerable<EventTypes> entities)
        {

            using (var db = new RetailCamControlPanelContext())
            {

                // EF Core wraps a single SaveChanges in a transaction by default, so if one row in
                // the sequence fails, none of the batch is inserted.
                db.EventTypes.AddRange(entities);
                db.SaveChanges();

            }
        }

    }
}
