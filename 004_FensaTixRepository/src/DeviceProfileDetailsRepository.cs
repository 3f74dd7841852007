/*
 * Manages DeviceProfileDetails rows through a single context that each repository instance owns.
 * Create, BulkCreate and BulkDelete each save inside their own transaction, so a failure in
 * SaveChanges leaves no part of the batch written. Upsert identifies a row by the pair
 * DeviceSerial and DeviceProfileId rather than by Id, then either creates it or passes the match
 * to the private Update.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
    public class DeviceProfileDetailsRepository
    {
        private readonly RetailCamControlPanelContext db;

        public DeviceProfileDetailsRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        public void Create(DeviceProfileDetails entity)
        {
            using var transaction = db.Database.BeginTransaction();

            db.DeviceProfileDetails.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        public void BulkCreate(List<DeviceProfileDetails> entities)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.DeviceProfileDetails.AddRange(entities);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        public void BulkDelete(List<DeviceProfileDetails> entities)
        {
            using var transaction = db.Database.BeginTransaction();

            db.DeviceProfileDetails.RemoveRange(entities);
            db.SaveChanges();
            transaction.Commit();
        }

        /// <summary>
        /// newEntity takes the Id of the matched row, so SetValues overwrites only the non-key
        /// columns; the caller's object is changed as well.
        /// </summary>
        private void Update(DeviceProfileDetails existingEntity, DeviceProfileDetails newEntity)
        {
            using var transaction = db.Database.BeginTransaction();

            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }

        public List<DeviceProfileDetails> GetAll()
        {
            return db.DeviceProfileDetails.ToList();
        }

        public List<DeviceProfileDetails> GetWhere(Expression<System.Func<DeviceProfileDetails, bool>> where)
        {
            return db.DeviceProfileDetails.Where(where).ToList();
        }

        public void Upsert(DeviceProfileDetails newEntity)
        {
            // Both fields must match, so a row with the same serial but a different profile counts
            // as absent and a new row is created for it.
            DeviceProfileDetails existingEntity = db.DeviceProfileDetails.FirstOrDefault(x => x.DeviceSerial == newEntity.DeviceSerial && x.DeviceProfileId == newEntity.DeviceProfileId);
            if (existingEntity is null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }
        }
    }
}
