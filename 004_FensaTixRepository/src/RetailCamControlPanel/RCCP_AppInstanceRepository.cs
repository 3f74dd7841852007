/*
 * Reads and upserts AppInstances rows. Each public call opens its own EF Core context and disposes
 * it before returning, so returned entities are not tracked afterwards. Upsert uses newEntity.Id
 * to choose between insert and update. For an update it passes its context to the private Update,
 * so the values are copied onto the entity that its own lookup loaded and is tracking.
 */
using FensaTix.Database.RetailCamControlPanel;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository.RetailCamControlPanel
{
    public class RCCP_AppInstanceRepository
    {
        public List<AppInstances> GetAll()
        {
            using (RetailCamControlPanelContext _db = new RetailCamControlPanelContext())
            {
                return _db.AppInstances.ToList();
            }
        }

        public List<AppInstances> GetWhere(Expression<Func<AppInstances, bool>> where)
        {
            using (RetailCamControlPanelContext _db = new RetailCamControlPanelContext())
            {
                return _db.AppInstances.Where(where).ToList();
            }
        }
        private void Update(AppInstances existingEntity, AppInstances newEntity, RetailCamControlPanelContext dbContext)
        {
            // Copying the key keeps SetValues from changing the tracked entity's primary key. EF
            // Core does not allow that key to change.
            newEntity.Id = existingEntity.Id;
            dbContext.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            dbContext.SaveChanges();
        }
        public AppInstances Upsert(AppInstances newEntity)
        {
            using (RetailCamControlPanelContext dbContext = new RetailCamControlPanelContext())
            {
                // If no row has this Id, Upsert takes the insert path.
                var existingEntity = dbContext.AppInstances.FirstOrDefault(x => newEntity.Id == x.Id);
                if (existingEntity == null)
                {
                    Create(newEntity, dbContext);
                }
                else
                {
                    Update(existingEntity, newEntity, dbContext);
                }
                // Returns the caller's object in both cases. After an insert, SaveChanges has
                // written any store-generated key onto it.
                return newEntity;
            }
        }

        public void Create(AppInstances entity, RetailCamControlPanelContext dbContext)
        {
            using (RetailCamControlPanelContext db = new RetailCamControlPanelContext())
            {
                db.AppInstances.Add(entity);
                db.SaveChanges();
            }
        }

        public void Delete(AppInstances entity)
        {
            using (RetailCamControlPanelContext db = new RetailCamControlPanelContext())
            {
                // Remove attaches the detached entity and deletes it by key. SaveChanges throws if
                // no row has that key.
                db.AppInstances.Remove(entity);
                db.SaveChanges();
            }
        }
    }
}
