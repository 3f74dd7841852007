/*
 * Handles bus trip station link rows with one database context that the instance creates and
 * reuses, so all calls share a single change tracker. Each write runs in its own transaction. On
 * failure the transaction is disposed to roll back and the cause is rethrown inside a plain
 * Exception. After a failure, Create, Update and Delete also clear every pending change from the
 * tracker through DiscardPendingChanges, while the bulk insert and delete do not. Upsert and
 * BulkUpdate match rows by Id and reuse Create and Update.
 */
using FensaTix.Database.RetailCamControlPanel;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Linq;

namespace FensaTix.Repository.RetailCamControlPanel
{
    public class RCCP_BusTripStationLinkRepository
    {
        private readonly RetailCamControlPanelContext db;

        public RCCP_BusTripStationLinkRepository()
        {
            this.db = new RetailCamControlPanelContext();
        }

        /// <summary>
        /// Detaches every tracked entry that is Added, Modified or Deleted, not only the one the
        /// failing call touched, so unsaved changes made elsewhere on this context are dropped too.
        /// Rows that were Modified are no longer tracked afterwards, and a later read loads them
        /// again from the database.
        /// </summary>
        private void DiscardPendingChanges()
        {
            // ToList takes a snapshot before the loop, because changing an entry's state while
            // enumerating the tracker's live entries would alter the sequence being read.
            foreach (var entry in db.ChangeTracker.Entries().Where(x => x.State != EntityState.Unchanged).ToList())
            {
                entry.State = EntityState.Detached;
            }
        }

        public List<BusTripStationLinks> GetAll()
        {
            return db.BusTripStationLinks.ToList();
        }

        public List<BusTripStationLinks> GetWhere(Expression<Func<BusTripStationLinks, bool>> where)
        {
            return db.BusTripStationLinks.Where(where).ToList();
        }

        public BusTripStationLinks Create(BusTripStationLinks entity)
        {

            var trans = db.Database.BeginTransaction();
            try
            {
                var returnEntity = db.BusTripStationLinks.Add(entity);
                db.SaveChanges();
                trans.Commit();
                return returnEntity.Entity;
            }
            catch (Exception e)
            {
                trans.Dispose();
                DiscardPendingChanges();
                throw new Exception("Bus Station Creation Failed: " + e.ToString());

            }

        }
        public BusTripStationLinks Update(BusTripStationLinks existingEntity, BusTripStationLinks newEntity)
        {
            var trans = db.Database.BeginTransaction();
            try
            {
                // Assigning the tracked key first lets SetValues copy all other properties without
                // changing the key.
                newEntity.Id = existingEntity.Id;
                db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
                db.SaveChanges();
                trans.Commit();
                return newEntity;
            }
            catch (Exception e)
            {
                trans.Dispose();
                DiscardPendingChanges();
                throw new Exception("Bus Station Update Failed: " + e.ToString());

            }
        }

        public void Delete(BusTripStationLinks entity)
        {
            var trans = db.Database.BeginTransaction();
            try
            {
                db.BusTripStationLinks.Remove(entity);
                db.SaveChanges();
                trans.Commit();
            }
            catch (Exception e)
            {
                trans.Dispose();
                DiscardPendingChanges();
                throw new Exception("Bus Station Delete Failed: " + e.ToString());

            }
        }

        public void BulkCreate(List<BusTripStationLinks> entity)
        {
            var trans = db.Database.BeginTransaction();
            try
            {
                db.BusTripStationLinks.AddRange(entity);
                db.SaveChanges();
                trans.Commit();
            }
            catch (Exception e)
            {
                trans.Dispose();
                throw new Exception("Bus Station Bulk Creation Failed: " + e.ToString());

            }
        }

        public void BulkUpdate(List<BusTripStationLinks> entityList)
        {
            try
            {
                // Each Update commits separately, so with 5 links and a failure on the 3rd, the
                // first 2 remain saved and the rest are skipped.
                foreach (var entity in entityList)
                {
                    // A link whose Id is missing from the table is skipped.
                    var existingEntity = db.BusTripStationLinks.FirstOrDefault(x => entity.Id == x.Id);
                    if (existingEntity == null)
                    {
                        continue;
                    }
                    Update(existingEntity, entity);
                }
            }
            catch (Exception e)
            {
                throw new Exception("Bus Station Bulk Update Failed: " + e.ToString());
            }
        }

        public void BulkDelete(List<BusTripStationLinks> entity)
        {
            var trans = db.Database.BeginTransaction();
            try
            {
                db.BusTripStationLinks.RemoveRange(entity);
                db.SaveChanges();
                trans.Commit();
            }
            catch (Exception e)
            {
                trans.Dispose();
                throw new Exception("Bus Station Bulk Deletion Failed: " + e.ToString());

            }
        }

        public void Upsert(BusTripStationLinks newEntity)
        {

            // An Id with no stored row leads to Create, which inserts newEntity as given. A match
            // leads to Update, which overwrites that row's values.
            var existingEntity = db.BusTripStationLinks.FirstOrDefault(x => x.Id == newEntity.Id);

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
