/*
 * Reads and writes BusBusTripLink rows through an Entity Framework context that the repository
 * creates and keeps for its whole life. Reads materialise their results with ToList. Each write
 * opens a database transaction, calls SaveChanges once and commits; on failure it disposes the
 * uncommitted transaction and throws a new Exception whose message carries the original exception
 * text. Upsert and BulkUpdate look rows up by Id on the same context and then reuse Create and
 * Update, so the rows they pass to Update are ones this context tracks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

// ReSharper disable once CheckNamespace
namespace FensaTix.Repository.RetailCamControlPanel
{
    public class RCCP_BusBusTripLinkRepository
    {
        /// <summary>
        /// Every method shares this context. Because it tracks what it loads, objects returned by
        /// GetAll or GetWhere can be passed back to Update or Delete on this same repository.
        /// </summary>
        private readonly Database.RetailCamControlPanel.RetailCamControlPanelContext db;

        public RCCP_BusBusTripLinkRepository()
        {
            this.db = new Database.RetailCamControlPanel.RetailCamControlPanelContext();
        }

        public List<Database.RetailCamControlPanel.BusBusTripLink> GetAll()
        {
            return this.db.BusBusTripLinks.ToList();
        }

        /// <summary>
        /// The filter is an expression tree, so the query provider translates it into SQL instead
        /// of filtering loaded rows in memory.
        /// </summary>
        public List<Database.RetailCamControlPanel.BusBusTripLink> GetWhere(
            Expression<Func<Database.RetailCamControlPanel.BusBusTripLink, bool>> where)
        {
            return this.db.BusBusTripLinks.Where(where).ToList();
        }

        public Database.RetailCamControlPanel.BusBusTripLink Create(Database.RetailCamControlPanel.BusBusTripLink entity)
        {
            var t = this.db.Database.BeginTransaction();
            try
            {
                // Add returns the change-tracking entry. Its Entity is returned after SaveChanges,
                // so values the database generates on insert are already filled in.
                var result = this.db.BusBusTripLinks.Add(entity);
                this.db.SaveChanges();
                t.Commit();

                return result.Entity;
            }
            catch (Exception e)
            {
                // Disposing a transaction that was never committed rolls it back. The new
                // Exception puts e.ToString() in its message rather than setting InnerException.
                t.Dispose();
                throw new Exception("Bus Station Creation Failed: " + e);
            }
        }

        public Database.RetailCamControlPanel.BusBusTripLink Update(
            Database.RetailCamControlPanel.BusBusTripLink existingEntity,
            Database.RetailCamControlPanel.BusBusTripLink newEntity)
        {
            var t = this.db.Database.BeginTransaction();

            try
            {
                // Copying the key first means SetValues, which copies newEntity's property values
                // onto the tracked existingEntity by name, leaves the tracked row's primary key
                // unchanged.
                newEntity.Id = existingEntity.Id;
                this.db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
                this.db.SaveChanges();
                t.Commit();

                // The caller gets back its own object carrying the copied Id, not the tracked
                // instance.
                return newEntity;
            }
            catch (Exception e)
            {
                t.Dispose();
                throw new Exception("Bus Station Update Failed: " + e);
            }
        }

        public void Delete(Database.RetailCamControlPanel.BusBusTripLink entity)
        {
            var t = this.db.Database.BeginTransaction();
            try
            {
                this.db.BusBusTripLinks.Remove(entity);
                this.db.SaveChanges();
                t.Commit();
            }
            catch (Exception e)
            {
                t.Dispose();
                throw new Exception("Bus Station Delete Failed: " + e);
            }
        }

        public void BulkCreate(List<Database.RetailCamControlPanel.BusBusTripLink> entity)
        {
            var t = this.db.Database.BeginTransaction();
            try
            {
                // All rows are inserted with one SaveChanges inside one transaction, so either
                // every entity is saved or none is.
                this.db.BusBusTripLinks.AddRange(entity);
                this.db.SaveChanges();
                t.Commit();
            }
            catch (Exception e)
            {
                t.Dispose();
                throw new Exception("Bus Station Bulk Creation Failed: " + e);
            }
        }

        public void BulkUpdate(List<Database.RetailCamControlPanel.BusBusTripLink> entityList)
        {
            // No shared transaction wraps the loop, because each Update commits on its own. If the
            // third item fails, the first two stay saved. An Id with no matching row makes
            // existingEntity null, and Update then throws, which ends the loop and is wrapped a
            // second time here.
            try
            {
                foreach (var entity in entityList)
                {
                    var existingEntity =
                        this.db.BusBusTripLinks.FirstOrDefault(x => entity.Id == x.Id);
                    this.Update(existingEntity, entity);
                }
            }
            catch (Exception e)
            {
                throw new Exception("Bus Station Bulk Update Failed: " + e);
            }
        }

        public void BulkDelete(List<Database.RetailCamControlPanel.BusBusTripLink> entity)
        {
            var t = this.db.Database.BeginTransaction();
            try
            {
                // A single SaveChanges deletes the whole list in one transaction, so a failure on
                // any row keeps every row.
                this.db.BusBusTripLinks.RemoveRange(entity);
                this.db.SaveChanges();
                t.Commit();
            }
            catch (Exception e)
            {
                t.Dispose();
                throw new Exception("Bus Station Bulk Deletion Failed: " + e);
            }
        }

        public void Upsert(Database.RetailCamControlPanel.BusBusTripLink newEntity)
        {
            // The lookup by Id picks the path. With no row, the entity is inserted through Create;
            // with a match, the found tracked row is overwritten through Update. Each path runs
            // its own transaction and reports errors with that method's message.
            var existingBusBusTripLink = this.db.BusBusTripLinks.FirstOrDefault(x => x.Id == newEntity.Id);

            if (existingBusBusTripLink == null)
            {
                this.Create(newEntity);
            }
            else
            {
                this.Update(existingBusBusTripLink, newEntity);
            }
        }
    }
}
