/*
 * Adds and updates MetaUser rows in the SupportPortal database through a context held by each
 * repository instance. Upsert matches on OdooUserId rather than Id. With no match it adds the
 * entity as given; otherwise it copies the new values onto the tracked row and keeps that row's
 * Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.Database.SupportPortal;

namespace FensaTix.Repository
{
    public class MetaUserRepository
    {
        private readonly SupportPortalContext db;


        public MetaUserRepository()
        {
            this.db = new SupportPortalContext();
        }

        public void Create(MetaUser entity)
        {
            using var transaction = db.Database.BeginTransaction();
            // No Id is assigned here, unlike the Guid-keyed repositories, so the entity is added
            // with the key it already carries.
            db.MetaUser.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        private void Update(MetaUser existingEntity, MetaUser newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // The stored row's Id overrides the incoming one, because the match was made on
            // OdooUserId and the two keys may differ.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }

        public List<MetaUser> GetAll()
        {
            return db.MetaUser.ToList();
        }

        public List<MetaUser> GetWhere(Expression<Func<MetaUser, bool>> where)
        {
            return db.MetaUser.Where(where).ToList();
        }

        public void Upsert(MetaUser newEntity)
        {
            var existingEntity = db.MetaUser.FirstOrDefault(x => x.OdooUserId == newEntity.OdooUserId);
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
