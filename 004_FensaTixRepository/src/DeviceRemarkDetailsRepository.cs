/*
 * Works on DeviceRemarkDetail records in the remark database through one remarkContext held by
 * each repository instance. Upsert matches on Id and calls either Create, which adds and saves
 * inside a transaction, or the private Update, which copies the new values onto the tracked
 * record. Delete removes a record inside its own transaction.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.Database.Remark;

namespace FensaTix.Repository
{
    public class DeviceRemarkDetailsRepository
    {
        private readonly remarkContext db;

        public DeviceRemarkDetailsRepository()
        {
            db = new remarkContext();
        }

        /// <summary>
        /// Setting newEntity.Id from the existing record keeps the key unchanged when SetValues
        /// copies the other properties; the caller's object keeps that Id afterwards.
        /// </summary>
        private void Update(DeviceRemarkDetail existingEntity, DeviceRemarkDetail newEntity)
        {
            using var transaction = db.Database.BeginTransaction();

            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }

        public void Create(DeviceRemarkDetail entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.DeviceRemarkDetail.Add(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        public List<DeviceRemarkDetail> GetAll()
        {
            return db.DeviceRemarkDetail.ToList();
        }

        public List<DeviceRemarkDetail> GetWhere(Expression<System.Func<DeviceRemarkDetail, bool>> where)
        {
            return db.DeviceRemarkDetail.Where(where).ToList();
        }

        public void Upsert(DeviceRemarkDetail newEntity)
        {
            DeviceRemarkDetail existingEntity = db.DeviceRemarkDetail.FirstOrDefault(x => x.Id == newEntity.Id);
            if (existingEntity is null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }
        }

        public void Delete(DeviceRemarkDetail entity)
        {
            using var transaction = db.Database.BeginTransaction();

            // An entity obtained from GetAll or GetWhere on this same instance is already tracked
            // by the context, so it is removed directly.
            db.DeviceRemarkDetail.Remove(entity);
            db.SaveChanges();
            transaction.Commit();
        }
    }
}
