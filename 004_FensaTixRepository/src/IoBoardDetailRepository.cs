/*
 * Saves and reads IoBoardDetail rows identified by ComponentId, using one
 * CentralServerControlContext per repository instance. Besides the constructor, only Upsert and
 * GetOne are public. Upsert chooses the private Create or Update depending on whether a row with
 * that ComponentId exists.
 */
using FensaTix.Database.CentralServerControl;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class IoBoardDetailRepository
    {
        private readonly CentralServerControlContext db;
        public IoBoardDetailRepository()
        {
            db = new CentralServerControlContext();
        }
        private void Create(IoBoardDetail entity)
        {
            using (var t = db.Database.BeginTransaction())
            {
                db.IoBoardDetail.Add(entity);
                db.SaveChanges();
                t.Commit();
            }
        }
        private void Update(IoBoardDetail existingEntity, IoBoardDetail newEntity)
        {
            using var t = db.Database.BeginTransaction();
            // The stored Id replaces the incoming one, so the existing row keeps its key while its
            // other values are overwritten.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            t.Commit();
            db.SaveChanges();
        }
        public void Upsert(IoBoardDetail newEntity)
        {
            var oldEntity = db.IoBoardDetail.FirstOrDefault(x => x.ComponentId == newEntity.ComponentId);
            if (oldEntity == null)
                Create(newEntity);
            else
                Update(oldEntity, newEntity);
        }
        public IoBoardDetail GetOne(Guid componentId)
        {
            // Returns null when no row has that ComponentId.
            return db.IoBoardDetail.Where(w => w.ComponentId == componentId).FirstOrDefault();
        }
    }
}
