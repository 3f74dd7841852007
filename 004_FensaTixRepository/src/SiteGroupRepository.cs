/*
 * Reads and writes SiteGroups rows through one Entity Framework context, which each repository
 * instance creates and keeps, so rows loaded by one call stay tracked for later calls on the same
 * instance. Every write runs in its own transaction, which is committed only after SaveChanges
 * succeeds. Upsert looks the row up by Id and then either inserts it or copies the new values onto
 * it. Queries take LINQ expressions that are translated and run in the database.
 */
using FensaTix.Database.RetailCamControlPanel;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;
using FensaTix.Utility;
using System;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class SiteGroupRepository
    {
        private readonly RetailCamControlPanelContext db;
        public SiteGroupRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        /// <summary>
        /// Copies newEntity's property values onto the tracked existingEntity; the Id is set equal
        /// first so the copy never tries to change the key of a tracked row.
        /// </summary>
        private void Update(SiteGroups existingEntity,
                   SiteGroups newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
            transaction.Commit();
        }
        public List<SiteGroups> GetWhere(Expression<Func<SiteGroups, bool>> where)
        {
            return db.SiteGroups.Where(where).ToList();
        }

        public SiteGroups GetSiteGroupLink(Expression<Func<SiteGroups, bool>> where)
        {
            // Returns the first match or null, unlike GetOneById, which throws when nothing
            // matches.
            return db.SiteGroups.Where(where).FirstOrDefault();
        }

        public List<SiteGroups> GetSiteGroup(Expression<Func<SiteGroups, bool>> where)
        {
            return db.SiteGroups.Where(where).ToList();
        }

        public void Create(SiteGroups entity)
        {
            // The transaction is disposed when the method exits; if SaveChanges throws, Commit is
            // skipped and the transaction is rolled back rather than left open on this context.
            using var transaction = db.Database.BeginTransaction();
            this.db.SiteGroups.Add(entity);
            db.SaveChanges();
            transaction.Commit();
            
        }

        /// <summary>
        /// An empty list adds nothing, so SaveChanges has nothing to write and the transaction
        /// commits with no change.
        /// </summary>
        public void BulkCreate(List<SiteGroups> entityList)
        {
            using var transaction = db.Database.BeginTransaction();
            this.db.SiteGroups.AddRange(entityList);
            db.SaveChanges();
            transaction.Commit();
        }

        public void BulkDelete(List<SiteGroups> entityList)
        {
            using var transaction = db.Database.BeginTransaction();
            this.db.SiteGroups.RemoveRange(entityList);
            db.SaveChanges();
            transaction.Commit();
        }

        public long CreateAndReturnId(SiteGroups entity)
        {
            this.Create(entity);
            // Reads the Id after SaveChanges, when EF has written back any key the database
            // generated.
            return entity.Id;
        }

        public void Upsert(SiteGroups newEntity)
        {
            // With no row of that Id the entity goes to Create; a match has its values overwritten
            // in place by Update.
            var existingEntity = db.SiteGroups.FirstOrDefault(x => newEntity.Id == x.Id);

            if (existingEntity is null)
            {
                this.Create(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }
        }
        public List<SiteGroups> GetAll()
        {
            return db.SiteGroups.ToList();
        }

        public SiteGroups GetOneById(long id)
        {
            return db.SiteGroups.First(area => area.Id == id);
        }
    }
}
