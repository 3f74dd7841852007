/*
 * Keeps hot-fix details keyed by device serial in the CentralServerControlContext the constructor
 * creates. Upsert looks up the stored row by DeviceSerial. It then either inserts the entity with
 * a fresh Guid Id or copies its values onto the found row. Between them, Upsert and Update make
 * the row keep both its stored Id and its stored serial.
 */
using FensaTix.Database.CentralServerControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class HotFixDetailRepository
    {
        private readonly CentralServerControlContext db;
        public HotFixDetailRepository()
        {
            db = new CentralServerControlContext();
        }
        /// <summary>
        /// Reached only through Upsert, which has already aligned the Id. Here the serial is
        /// aligned as well, so SetValues changes neither field.
        /// </summary>
        private void Update(HotFixDetails existingEntity, HotFixDetails newEntity)
        {
            using var t = db.Database.BeginTransaction();
            newEntity.DeviceSerial = existingEntity.DeviceSerial;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            t.Commit();
            db.SaveChanges();
        }
        public void Create(HotFixDetails entity)
        {
            using (var t = db.Database.BeginTransaction())
            {
                // Any Id the caller set is replaced, so each insert gets a new key.
                entity.Id = Guid.NewGuid();
                db.HotFixDetail.Add(entity);
                db.SaveChanges();
                t.Commit();
            }
        }
        public HotFixDetails GetOneByDeviceSerial(string companySerial)
        {
            // Returns the first row with that serial, or null when no row has it.
            return db.HotFixDetail.Where(w => w.DeviceSerial == companySerial).FirstOrDefault();
        }
        public void CreateRange(List<HotFixDetails> entity)
        {
            using (var t = db.Database.BeginTransaction())
            {
                entity.ForEach(w =>
                {
                    // As in Create, each item's Id is replaced with a new Guid before the insert.
                    w.Id = Guid.NewGuid();
                });
                db.HotFixDetail.AddRange(entity);
                db.SaveChanges();
                t.Commit();
            }
        }
        public void DeleteRange(List<HotFixDetails> entity)
        {
            using (var t = db.Database.BeginTransaction())
            {
                db.HotFixDetail.RemoveRange(entity); db.SaveChanges();
                t.Commit();
            }
        }
        public void Upsert(HotFixDetails newEntity)
        {
            var oldEntity = db.HotFixDetail.FirstOrDefault(x => x.DeviceSerial == newEntity.DeviceSerial);
            if (oldEntity == null)
                Create(newEntity);
            else
            {
                newEntity.Id = oldEntity.Id;
                Update(oldEntity, newEntity);
            }
        }
        public List<HotFixDetails> GetWhere(Expression<Func<HotFixDetails, bool>> where)
        {
            return db.HotFixDetail.Where(where).ToList();
        }
    }
}
