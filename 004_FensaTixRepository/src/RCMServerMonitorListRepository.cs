/*
 * Handles service monitor entries stored through RetailCamModuleContext, where the entity type is
 * aliased from the central server control namespace and keyed by the Guid ServiceId. Upsert looks
 * up the ServiceId and either inserts through Create or overwrites the tracked row through Update.
 * GetOneById and GetWhere read by key or by predicate.
 */
using FensaTix.Database.RetailCamModule;
using ServiceMonitorLists = FensaTix.Database.CentralServerControl.ServiceMonitorList;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class RCMServerMonitorListRepository
    {
        private readonly RetailCamModuleContext db;
        public RCMServerMonitorListRepository()
        {
            db = new RetailCamModuleContext();
        }

        private void Update(ServiceMonitorLists existingEntity, ServiceMonitorLists newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // Putting the stored ServiceId onto the incoming entity keeps the key fixed when
            // SetValues copies all values. Here SaveChanges runs before Commit, so the update is
            // written inside the transaction.
            newEntity.ServiceId = existingEntity.ServiceId;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
            transaction.Commit();
        }

        public List<ServiceMonitorLists> GetAll()
        {
            return db.ServiceMonitorLists.ToList();
        }

        public List<ServiceMonitorLists> GetWhere( Expression<Func<ServiceMonitorLists, bool>> where)
        {
            return db.ServiceMonitorLists.Where(where).ToList();
        }

        public void Create(ServiceMonitorLists entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.ServiceMonitorLists.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        public Guid CreateAndReturnId(ServiceMonitorLists entity) 
        {
            Create(entity);
            // Reads back the row whose ServiceId equals the one on the entity just saved, and
            // returns that key.
            return db.ServiceMonitorLists.Where(x => x.ServiceId == entity.ServiceId).FirstOrDefault().ServiceId;
        }

        public void Upsert(ServiceMonitorLists newEntity)
        {
            var existing = db.ServiceMonitorLists.FirstOrDefault(x => x.ServiceId == newEntity.ServiceId);
            if (existing == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existing, newEntity);
            }
        }

        public ServiceMonitorLists GetOneById(Guid id)
        {
            return db.ServiceMonitorLists.Where(s => s.ServiceId == id).FirstOrDefault();
        }
    }
}
