/*
 * Gives read, create, upsert and delete access to the EntityRemark set of a remarkContext, which
 * is built once per repository instance and reused for every call. Ids are strings, so GetOneById
 * and Upsert compare text keys. Upsert inserts through Create when no row has the incoming Id and
 * otherwise overwrites the tracked row through the private Update.
 */
using FensaTix.Database.Remark;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class EntityRemarkRepository
    {
        private readonly remarkContext db;

        public EntityRemarkRepository()
        {
            db = new remarkContext();
        }

        private void Update(EntityRemark existingEntity, EntityRemark newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // The key is copied over first so that SetValues does not try to change the tracked
            // row's primary key.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }

        public void Create(EntityRemark entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.EntityRemark.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        public EntityRemark GetOneById(string id)
        {
            // Null when no row has this Id.
            return db.EntityRemark.Where(s => s.Id == id).FirstOrDefault();
        }


        public List<EntityRemark> GetAll()
        {
            return db.EntityRemark.ToList();
        }

        public List<EntityRemark> GetWhere(Expression<Func<EntityRemark, bool>> where)
        {
            // The database provider translates the expression, so it may use only members the
            // provider can turn into a query.
            return db.EntityRemark.Where(where).ToList();
        }

        public void Upsert(EntityRemark newEntity)
        {
            var existingEntity = db.EntityRemark.FirstOrDefault(x => x.Id == newEntity.Id);

            if (existingEntity == null)
            {
                this.Create(newEntity);
            }
            else
            {
                this.Update(existingEntity, newEntity);
            }
        }

        public void Delete(EntityRemark entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.EntityRemark.Remove(entity);
            db.SaveChanges();
            transaction.Commit();
        }
    }
}
