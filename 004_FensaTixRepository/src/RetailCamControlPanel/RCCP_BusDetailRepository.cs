/*
 * Gives create, read, update and delete access to BusDetails rows using one Entity Framework
 * context made in the constructor and held for the repository's lifetime. Queries return
 * materialised lists. Every write follows the same pattern: begin a transaction, change the
 * tracked set, SaveChanges, commit; if anything throws, the uncommitted transaction is disposed
 * and a new Exception wrapping the original text is thrown. Upsert and BulkUpdate find the stored
 * row by Id first and delegate to Create or Update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

// ReSharper disable once CheckNamespace
namespace FensaTix.Repository.RetailCamControlPanel
{
    public class RCCP_BusDetailRepository
    {
        /// <summary>
        /// Entities loaded through this context stay tracked by it, which lets Update and Delete
        /// act on objects earlier returned by GetAll or GetWhere.
        /// </summary>
        private readonly Database.RetailCamControlPanel.RetailCamControlPanelContext db;

        public RCCP_BusDetailRepository()
        {
            this.db = new Database.RetailCamControlPanel.RetailCamControlPanelContext();
        }

        public List<Database.RetailCamControlPanel.BusDetails> GetAll()
        {
            return this.db.BusDetails.ToList();
        }

        public List<Database.RetailCamControlPanel.BusDetails> GetWhere(
            Expression<Func<Database.RetailCamControlPanel.BusDetails, bool>> where)
        {
            // Because the predicate is an Expression, it is translated into the database query
            // rather than run over rows already in memory.
            return this.db.BusDetails.Where(where).ToList();
        }

        public Database.RetailCamControlPanel.BusDetails Create(Database.RetailCamControlPanel.BusDetails entity)
        {
            var t = this.db.Database.BeginTransaction();
            try
            {
                // SaveChanges runs before result.Entity is returned, so store-generated values
                // such as a generated key are populated on the returned object.
                var result = this.db.BusDetails.Add(entity);
                this.db.SaveChanges();
                t.Commit();

                return result.Entity;
            }
            catch (Exception e)
            {
                // An uncommitted transaction rolls back when disposed. The original exception
                // survives only as text in the new message.
                t.Dispose();
                throw new Exception("Bus Station Creation Failed: " + e);
            }
        }

        public Database.RetailCamControlPanel.BusDetails Update(Database.RetailCamControlPanel.BusDetails existingEntity,
            Database.RetailCamControlPanel.BusDetails newEntity)
        {
            var t = this.db.Database.BeginTransaction();

            try
            {
                // Setting newEntity.Id to the existing key keeps SetValues from altering the key
                // of the tracked entity while it copies every matching property across.
                newEntity.Id = existingEntity.Id;
                this.db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
                this.db.SaveChanges();
                t.Commit();

                // The returned object is the caller's newEntity with the stored Id, not the
                // tracked existingEntity.
                return newEntity;
            }
            catch (Exception e)
            {
                t.Dispose();
                throw new Exception("Bus Station Update Failed: " + e);
            }
        }

        public void Delete(Database.RetailCamControlPanel.BusDetails entity)
        {
            var t = this.db.Database.BeginTransaction();
            try
            {
                this.db.BusDetails.Remove(entity);
                this.db.SaveChanges();
                t.Commit();
            }
            catch (Exception e)
            {
                t.Dispose();
                throw new Exception("Bus Station Delete Failed: " + e);
            }
        }

        public void BulkCreate(List<Database.RetailCamControlPanel.BusDetails> entity)
        {
            var t = this.db.Database.BeginTransaction();
            try
            {
                // One SaveChanges in one transaction inserts the list all-or-nothing.
                this.db.BusDetails.AddRange(entity);
                this.db.SaveChanges();
                t.Commit();
            }
            catch (Exception e)
            {
                t.Dispose();
                throw new Exception("Bus Station Bulk Creation Failed: " + e);
            }
        }

        public void BulkUpdate(List<Database.RetailCamControlPanel.BusDetails> entityList)
        {
            // Each item is saved by Update in its own committed transaction, so a failure partway
            // leaves earlier items written. A missing Id gives a null existingEntity, Update
            // throws on it, and the exception is wrapped again here.
            try
            {
                foreach (var entity in entityList)
                {
                    var existingEntity =
                        this.db.BusDetails.FirstOrDefault(x => entity.Id == x.Id);
                    this.Update(existingEntity, entity);
                }
            }
            catch (Exception e)
            {
                throw new Exception("Bus Station Bulk Update Failed: " + e);
            }
        }

        public void BulkDelete(List<Database.RetailCamControlPanel.BusDetails> entity)
        {
            var t = this.db.Database.BeginTransaction();
            try
            {
                // The whole list is removed in one SaveChanges and transaction, so either all rows
                // go or none do.
                this.db.BusDetails.RemoveRange(entity);
                this.db.SaveChanges();
                t.Commit();
            }
            catch (Exception e)
            {
                t.Dispose();
                throw new Exception("Bus Station Bulk Deletion Failed: " + e);
            }
        }

        public void Upsert(Database.RetailCamControlPanel.BusDetails newEntity)
        {
            // A null result from this Id lookup sends the entity to Create; otherwise the tracked
            // row found here is overwritten by Update.
            var existingBusDetails = this.db.BusDetails.FirstOrDefault(x => x.Id == newEntity.Id);

            if (existingBusDetails == null)
            {
                this.Create(newEntity);
            }
            else
            {
                this.Update(existingBusDetails, newEntity);
            }
        }
    }
}
