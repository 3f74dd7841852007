/*
 * Persists BusRoutes rows through a single Entity Framework context owned by each repository
 * instance. Reads return lists built with ToList. Writes wrap one SaveChanges in a transaction
 * that is committed on success. On any exception the transaction is disposed uncommitted, and the
 * error is rethrown as a new Exception whose message holds the original exception's text.
 * BulkUpdate and Upsert query by Id on the same context before delegating to Update or Create.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

// ReSharper disable once CheckNamespace
namespace FensaTix.Repository.RetailCamControlPanel
{
    public class RCCP_BusRouteRepository
    {
        /// <summary>
        /// Because tracking lives in this one context, entities read here can be handed straight
        /// back to Update or Delete here.
        /// </summary>
        private readonly Database.RetailCamControlPanel.RetailCamControlPanelContext db;

        public RCCP_BusRouteRepository()
        {
            this.db = new Database.RetailCamControlPanel.RetailCamControlPanelContext();
        }

        public List<Database.RetailCamControlPanel.BusRoutes> GetAll()
        {
            return this.db.BusRoutes.ToList();
        }

        public List<Database.RetailCamControlPanel.BusRoutes> GetWhere(
            Expression<Func<Database.RetailCamControlPanel.BusRoutes, bool>> where)
        {
            // The predicate stays an expression tree, so the filtering happens in the generated
            // SQL.
            return this.db.BusRoutes.Where(where).ToList();
        }

        public Database.RetailCamControlPanel.BusRoutes Create(Database.RetailCamControlPanel.BusRoutes entity)
        {
            var t = this.db.Database.BeginTransaction();
            try
            {
                // The tracked entry's Entity is returned after saving, so database-assigned values
                // are present on it.
                var result = this.db.BusRoutes.Add(entity);
                this.db.SaveChanges();
                t.Commit();

                return result.Entity;
            }
            catch (Exception e)
            {
                // Disposing without Commit rolls the transaction back. Details of e are kept only
                // as text in the new message.
                t.Dispose();
                throw new Exception("Bus Station Creation Failed: " + e);
            }
        }

        public Database.RetailCamControlPanel.BusRoutes Update(Database.RetailCamControlPanel.BusRoutes existingEntity,
            Database.RetailCamControlPanel.BusRoutes newEntity)
        {
            var t = this.db.Database.BeginTransaction();

            try
            {
                // The stored key is copied onto newEntity first, so SetValues, copying all
                // matching properties onto the tracked row, does not change that row's key.
                newEntity.Id = existingEntity.Id;
                this.db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
                this.db.SaveChanges();
                t.Commit();

                // The caller's own newEntity comes back with the stored Id, rather than the
                // tracked existingEntity.
                return newEntity;
            }
            catch (Exception e)
            {
                t.Dispose();
                throw new Exception("Bus Station Update Failed: " + e);
            }
        }

        public void Delete(Database.RetailCamControlPanel.BusRoutes entity)
        {
            var t = this.db.Database.BeginTransaction();
            try
            {
                this.db.BusRoutes.Remove(entity);
                this.db.SaveChanges();
                t.Commit();
            }
            catch (Exception e)
            {
                t.Dispose();
                throw new Exception("Bus Station Delete Failed: " + e);
            }
        }

        public void BulkCreate(List<Database.RetailCamControlPanel.BusRoutes> entity)
        {
            var t = this.db.Database.BeginTransaction();
            try
            {
                // Inserts the list in a single SaveChanges and transaction, so the list is saved
                // whole or not at all.
                this.db.BusRoutes.AddRange(entity);
                this.db.SaveChanges();
                t.Commit();
            }
            catch (Exception e)
            {
                t.Dispose();
                throw new Exception("Bus Station Bulk Creation Failed: " + e);
            }
        }

        public void BulkUpdate(List<Database.RetailCamControlPanel.BusRoutes> entityList)
        {
            // Updates are committed one at a time by Update, so if the third of five fails, the
            // first two remain saved. When no row has an item's Id, existingEntity is null and
            // Update throws, ending the loop with a doubly wrapped exception.
            try
            {
                foreach (var entity in entityList)
                {
                    var existingEntity =
                        this.db.BusRoutes.FirstOrDefault(x => entity.Id == x.Id);
                    this.Update(existingEntity, entity);
                }
            }
            catch (Exception e)
            {
                throw new Exception("Bus Station Bulk Update Failed: " + e);
            }
        }

        public void BulkDelete(List<Database.RetailCamControlPanel.BusRoutes> entity)
        {
            var t = this.db.Database.BeginTransaction();
            try
            {
                // All entities are deleted in one SaveChanges within one transaction,
                // all-or-nothing.
                this.db.BusRoutes.RemoveRange(entity);
                this.db.SaveChanges();
                t.Commit();
            }
            catch (Exception e)
            {
                t.Dispose();
                throw new Exception("Bus Station Bulk Deletion Failed: " + e);
            }
        }

        public void Upsert(Database.RetailCamControlPanel.BusRoutes newEntity)
        {
            // No row with this Id means a Create; a found row means Update overwrites it with
            // newEntity's values.
            var existingBusRoutes = this.db.BusRoutes.FirstOrDefault(x => x.Id == newEntity.Id);

            if (existingBusRoutes == null)
            {
                this.Create(newEntity);
            }
            else
            {
                this.Update(existingBusRoutes, newEntity);
            }
        }
    }
}
