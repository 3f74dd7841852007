/*
 * Reads notifications and writes them only through Upsert, using a RetailCamControlPanelContext
 * held by each repository instance. Upsert looks the entity up by its Guid Id. It then either adds
 * the entity under a newly generated Id or copies its values onto the matched tracked row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
    public class NotificationRepository
    {
        private readonly RetailCamControlPanelContext db;

        public NotificationRepository()
        {
            this.db = new RetailCamControlPanelContext();
        }

        private void Create(Notifications entity)
        {
            using var transaction = db.Database.BeginTransaction();
            // Any incoming Id is replaced, so an Upsert whose Id matches no row stores the
            // notification under a new Guid. The caller can read that Guid back from the same
            // object.
            entity.Id = Guid.NewGuid();
            db.Notifications.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        private void Update(Notifications existingEntity, Notifications newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
            transaction.Commit();
        }

        public Notifications GetOne(Guid id)
        {
            return db.Notifications.Where(w => w.Id.Equals(id)).FirstOrDefault();
        }

        public List<Notifications> GetMany(List<Guid> id)
        {
            // Ids that match no row are left out of the result, and an empty id list gives an
            // empty list.
            return db.Notifications.Where(w => id.Contains(w.Id)).ToList();
        }

        public List<Notifications> GetManyByUserId(long userId)
        {
            return db.Notifications.Where(w => w.UserId.Equals(userId)).ToList();
        }

        public void Upsert(Notifications newEntity)
        {
            var existingEntity = db.Notifications.FirstOrDefault(x => x.Id == newEntity.Id);
            if (existingEntity == null)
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
