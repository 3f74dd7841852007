/*
 * Keeps component consumption records, one per ComponentId, in a context that lives as long as the
 * repository. Upsert and Delete both find the record by ComponentId first, then hand it to a
 * private helper that saves inside its own transaction. Reads can go by ComponentId, by
 * DeviceSerial, or by any expression the caller supplies.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Linq;
using FensaTix.Database.CentralServerControl;
using System;

namespace FensaTix.Repository
{
    public class ComponentConsumptionDetailRepository
    {
        private readonly CentralServerControlContext db;

        public ComponentConsumptionDetailRepository()
        {
            db = new CentralServerControlContext();
        }

        private void Create(ComponentConsumptionDetail newEntity)
        {
            using var trans = db.Database.BeginTransaction();
            db.ComponentConsumptionDetail.Add(newEntity);
            db.SaveChanges();
            trans.Commit();
        }
        private void Update(ComponentConsumptionDetail existingEntity, ComponentConsumptionDetail newEntity)
        {
            using var trans = db.Database.BeginTransaction();
            // The record is matched on ComponentId but keyed on Id, so the stored Id is copied
            // onto the new object before SetValues. The tracked row therefore keeps its own key
            // whatever Id the caller sent.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
            trans.Commit();
        }
        private void DeleteComponentConsumptionDetail(ComponentConsumptionDetail existingEntity)
        {
            using var trans = db.Database.BeginTransaction();
            db.ComponentConsumptionDetail.Remove(existingEntity);
            db.SaveChanges();
            trans.Commit();
        }

        public ComponentConsumptionDetail GetOneByComponentId(Guid componentId)
        {
            // Returns null when no record has this ComponentId. If several match, it returns
            // whichever one the database returns first.
            return db.ComponentConsumptionDetail.Where(w => w.ComponentId == componentId).FirstOrDefault();
        }
        public List<ComponentConsumptionDetail> GetManyByDeviceSerial(string deviceSerial)
        {
            return db.ComponentConsumptionDetail.Where(w => w.DeviceSerial == deviceSerial).ToList();
        }
        public List<ComponentConsumptionDetail> GetWhere(Expression<Func<ComponentConsumptionDetail, bool>> where)
        {
            return db.ComponentConsumptionDetail.Where(where).ToList();
        }
        public void Upsert(ComponentConsumptionDetail newEntity)
        {
            // If more than one record shares the ComponentId, only the first match is updated.
            var existing = db.ComponentConsumptionDetail.FirstOrDefault(x => x.ComponentId == newEntity.ComponentId);
            if (existing == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existing, newEntity);
            }
        }
        public void Delete(ComponentConsumptionDetail newEntity)
        {
            var existing = db.ComponentConsumptionDetail.FirstOrDefault(x => x.ComponentId == newEntity.ComponentId);
            DeleteComponentConsumptionDetail(existing);
        }
    }
}
