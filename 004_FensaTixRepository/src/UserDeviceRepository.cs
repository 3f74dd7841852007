/*
 * Manages user device registrations in the retail cam control panel database, where a device is
 * identified by the combination of EmailAddress, DeviceId and MobileAppId rather than by its Id.
 * Upsert uses that combination to choose between inserting and updating. CreateAndReturnId uses it
 * to find the Id of the row just written.
 */
using System;
using System.Linq;
using Database = FensaTix.Database.RetailCamControlPanel;
using FensaTix.Database.RetailCamControlPanel;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class UserDeviceRepository
    {
        private readonly RetailCamControlPanelContext db;

        public UserDeviceRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        private void Update(UserDevices existingEntity, UserDevices newEntity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                newEntity.Id = existingEntity.Id;
                db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        public List<UserDevices> GetAll()
        {
            return db.UserDevices.ToList();
        }

        public List<UserDevices> GetWhere(Expression<Func<UserDevices, bool>> where)
        {
            return db.UserDevices.Where(where).ToList();
        }

        public void Create(UserDevices entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.UserDevices.Add(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        public long CreateAndReturnId(UserDevices entity)
        {
            Create(entity);
            // The Id comes from a fresh query on the three identifying fields. If no row matches,
            // it returns 0; if several match, it returns whichever the database returns first.
            return db.UserDevices.Where(s => s.EmailAddress == entity.EmailAddress && s.DeviceId == entity.DeviceId && s.MobileAppId == entity.MobileAppId).Select(s => s.Id).FirstOrDefault();
        }

        public void Upsert(UserDevices newEntity)
        {
            // For example, the same email and device under a different MobileAppId finds nothing,
            // so a second row is created.
            var entityObj = db.UserDevices.FirstOrDefault(x => x.EmailAddress == newEntity.EmailAddress && x.DeviceId == newEntity.DeviceId && x.MobileAppId == newEntity.MobileAppId);
            if (entityObj == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(entityObj, newEntity);
            }
        }

        public void Delete(UserDevices entity)
        {
            // The using declaration disposes the transaction when the method ends, which rolls it
            // back if SaveChanges throws before Commit.
            using var transaction = db.Database.BeginTransaction();
            db.UserDevices.Remove(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        public UserDevices GetOneById(Int64 id)
        {
            return db.UserDevices.Where(s => s.Id == id).FirstOrDefault();
        }
    }
}
