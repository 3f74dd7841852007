/*
 * Manages WidgetInstances rows through one RetailCamControlPanelContext that is created once and
 * reused for every call, so queried entities stay tracked and later writes see them. Writes run
 * inside an explicit transaction that commits after SaveChanges succeeds; if SaveChanges throws,
 * disposing the uncommitted transaction rolls it back. Upsert ties the pieces together: it looks
 * the row up by Id in the shared context, then either inserts the argument or copies its values
 * onto the tracked row through the private Update.
 */
using FensaTix.Database.RetailCamControlPanel;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class WidgetInstancesRepository
    {
        private readonly RetailCamControlPanelContext db;
        public WidgetInstancesRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        /// <summary>
        /// Reached only through Upsert, which supplies an existingEntity that is tracked by the
        /// shared context.
        /// </summary>
        private void Update(WidgetInstances existingEntity, WidgetInstances newEntity)
        {
            using (IDbContextTransaction transaction = db.Database.BeginTransaction())
            {
                // The Id is copied so that SetValues leaves the tracked key unchanged; changing it
                // would make EF Core throw.
                newEntity.Id = existingEntity.Id;
                db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        public List<WidgetInstances> GetWhere(Expression<Func<WidgetInstances, bool>> where)
        {
            return db.WidgetInstances.Where(where).ToList();
        }

        /// <summary>
        /// Returns null when nothing matches; with no ordering, which of several matches comes back
        /// is up to the database.
        /// </summary>
        public WidgetInstances GetWidgetInstance(Expression<Func<WidgetInstances, bool>> where)
        {
            return db.WidgetInstances.Where(where).FirstOrDefault();
        }

        public void Create(WidgetInstances entity)
        {
            using (IDbContextTransaction transaction = db.Database.BeginTransaction())
            {
                db.WidgetInstances.Add(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        public void Delete(WidgetInstances entity)
        {
            using (IDbContextTransaction transaction = db.Database.BeginTransaction())
            {
                db.WidgetInstances.Remove(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }
        /// <summary>
        /// All rows are added and saved inside one transaction, so a failure leaves none of them
        /// inserted.
        /// </summary>
        public void BulkCreate(List<WidgetInstances> entityList)
        {
            using (IDbContextTransaction transaction = db.Database.BeginTransaction())
            {
                db.WidgetInstances.AddRange(entityList);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        public void BulkDelete(List<WidgetInstances> entityList)
        {
            using (IDbContextTransaction transaction = db.Database.BeginTransaction())
            {
                db.WidgetInstances.RemoveRange(entityList);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        /// <summary>
        /// Id is read after Create, so any key generated on insert is the one returned, in its
        /// ToString form.
        /// </summary>
        public string CreateAndReturnId(WidgetInstances entity)
        {
            Create(entity);
            return entity.Id.ToString();
        }
        public WidgetInstances CreateAndReturnEntity(WidgetInstances entity)
        {
            Create(entity);
            return entity;
        }

        public void Upsert(WidgetInstances newEntity)
        {
            // Matching is by Id alone: an Id that finds no row, such as the default of an unsaved
            // entity, sends newEntity down the insert path.
            var existingEntity = db.WidgetInstances.FirstOrDefault(x => newEntity.Id == x.Id);
            if (existingEntity == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }
        }

        public List<WidgetInstances> GetAll()
        {
            return db.WidgetInstances.ToList();
        }

        /// <summary>
        /// Returns null when no row has this id.
        /// </summary>
        public WidgetInstances GetOneById(long id)
        {
            return db.WidgetInstances.FirstOrDefault(x => x.Id == id);
        }

        /// <summary>
        /// Returns an empty list, not null, when the company has no instances.
        /// </summary>
        public List<WidgetInstances> GetWidgetInstancesByCompanyId(long companyId)
        {
            return db.WidgetInstances.Where(x => x.CompanyId == companyId).ToList();
        }
    }
}
