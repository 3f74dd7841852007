/*
 * Manages DashboardFolderLinks rows through a single context that the repository creates and all
 * of its methods share. Single and range inserts and deletes each wrap one SaveChanges in an
 * explicit transaction, so a range is saved or rolled back as a whole. Upsert and BulkUpdate look
 * each item up by Id and pass matches to the private Update, which copies the incoming values onto
 * the tracked row. When nothing matches, Upsert inserts the item while BulkUpdate skips it. Reads
 * return materialized lists.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using FensaTix.Database.RetailCamControlPanel;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Storage;

namespace FensaTix.Repository
{
    public class DashboardFolderLinksRepository
    {
        /// <summary>
        /// Held for the repository's lifetime; every call on this instance uses this one context.
        /// </summary>
        private readonly RetailCamControlPanelContext db;
        public DashboardFolderLinksRepository()
        {
            this.db = new RetailCamControlPanelContext();
        }

        private void Update(DashboardFolderLinks existingEntity, DashboardFolderLinks newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // Assigning the existing key keeps it unchanged while SetValues copies every mapped
            // scalar property, the key included.
            newEntity.Id = existingEntity.Id;
            // Only properties whose values differ from the tracked row are marked modified, and
            // navigation properties are not copied.
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }

        public void Create(DashboardFolderLinks entity)
        {
            using var transaction = db.Database.BeginTransaction();
            this.db.DashboardFolderLinks.Add(entity);
            this.db.SaveChanges();
            transaction.Commit();
        }

        public DashboardFolderLinks CreateAndReturnEntity(DashboardFolderLinks entity)
        {
            Create(entity);
            return entity;
        }

        public void CreateRange(List<DashboardFolderLinks> entity)
        {
            using var transaction = db.Database.BeginTransaction();
            // All items are added before the single SaveChanges runs, so a failing row leaves none
            // of them stored. An empty list writes nothing and commits an empty transaction.
            this.db.DashboardFolderLinks.AddRange(entity);
            this.db.SaveChanges();
            transaction.Commit();
        }

        /// <summary>
        /// Each item is looked up by Id and updated in its own transaction, so an earlier item
        /// stays saved if a later one fails. An item whose Id has no stored row is skipped.
        /// </summary>
        public void BulkUpdate(List<DashboardFolderLinks> entityList)
        {
            foreach (var entity in entityList)
            {
                // Each item costs its own lookup query, so a list of 5 items runs 5 lookups plus
                // one save for each item that matched.
                var existingEntity = this.db.DashboardFolderLinks.FirstOrDefault(x => entity.Id == x.Id);
                if (existingEntity == null)
                {
                    continue;
                }
                this.Update(existingEntity, entity);
            }
        }

        public void Delete(DashboardFolderLinks entity)
        {
            using var transaction = db.Database.BeginTransaction();
            this.db.DashboardFolderLinks.Remove(entity);
            this.db.SaveChanges();
            transaction.Commit();
        }

        public void DeleteRange(List<DashboardFolderLinks> entity)
        {
            using var transaction = db.Database.BeginTransaction();
            // All the listed entities are deleted by the one SaveChanges inside the transaction,
            // so a failure on any row leaves every one of them in place.
            this.db.DashboardFolderLinks.RemoveRange(entity);
            this.db.SaveChanges();
            transaction.Commit();
        }

        public void Upsert(DashboardFolderLinks newEntity)
        {
            // An Id with no stored row leads to an insert; a matching Id leads to an in-place
            // update of the tracked row.
            var existingEntity = this.db.DashboardFolderLinks.FirstOrDefault(x => x.Id == newEntity.Id);
            if (null == existingEntity)
            {
                this.Create(newEntity);
            }
            else
            {
                this.Update(existingEntity, newEntity);
            }
        }

        public List<DashboardFolderLinks> GetWhere(System.Linq.Expressions.Expression<Func<DashboardFolderLinks, bool>> whereClause)
        {
            // The filter is an expression, so EF Core turns it into the database query and only
            // the matching rows are loaded.
            return db.DashboardFolderLinks.Where(whereClause).ToList();
        }

        public List<DashboardFolderLinks> GetAll()
        {
            return this.db.DashboardFolderLinks.ToList();
        }

        public DashboardFolderLinks GetOneById(long Id)
        {
            // Returns null when no row has this Id.
            return this.db.DashboardFolderLinks.FirstOrDefault(x => x.Id == Id);
        }
    }
}
