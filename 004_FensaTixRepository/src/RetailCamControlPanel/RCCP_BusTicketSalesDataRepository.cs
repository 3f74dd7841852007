/*
 * Reads and writes bus ticket sales rows through one database context that the instance creates at
 * construction and keeps for its whole life, so every method shares the same change tracker. Each
 * write opens an explicit transaction, saves and commits. On failure the transaction is disposed,
 * which rolls back uncommitted work, and the error is rethrown inside a plain Exception carrying
 * the original text. Upsert and BulkUpdate look rows up by Id and pass each one to Create or
 * Update, so they get those methods' transaction and cleanup behaviour.
 */
using FensaTix.Database.RetailCamControlPanel;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Linq;

namespace FensaTix.Repository.RetailCamControlPanel
{
    public class RCCP_BusTicketSalesDataRepository
    {
        /// <summary>
        /// Shared by all methods, so entities loaded through GetAll or GetWhere stay tracked by it,
        /// which lets Update change such a row in place.
        /// </summary>
        private readonly RetailCamControlPanelContext db;

        public RCCP_BusTicketSalesDataRepository()
        {
            this.db = new RetailCamControlPanelContext();
        }

        public List<BusTicketSalesDatas> GetAll()
        {
            return db.BusTicketSalesDatas.ToList();
        }

        public List<BusTicketSalesDatas> GetWhere(Expression<Func<BusTicketSalesDatas, bool>> where)
        {
            return db.BusTicketSalesDatas.Where(where).ToList();
        }

        public BusTicketSalesDatas Create(BusTicketSalesDatas entity)
        {

            var trans = db.Database.BeginTransaction();
            try
            {
                var returnEntity = db.BusTicketSalesDatas.Add(entity);
                db.SaveChanges();
                trans.Commit();
                return returnEntity.Entity;
            }
            catch (Exception e)
            {
                trans.Dispose();
                // Detaching the added entity removes it from the shared tracker, so the next
                // SaveChanges on this instance does not try to insert it again.
                db.Entry(entity).State = EntityState.Detached;
                throw new Exception("Bus Station Creation Failed: " + e.ToString());

            }

        }
        public BusTicketSalesDatas Update(BusTicketSalesDatas existingEntity, BusTicketSalesDatas newEntity)
        {
            var trans = db.Database.BeginTransaction();
            try
            {
                // The key is copied first so SetValues does not try to change the tracked entity's
                // key, which EF Core rejects. SetValues then copies every matching property of
                // newEntity onto the tracked row.
                newEntity.Id = existingEntity.Id;
                db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
                db.SaveChanges();
                trans.Commit();
                // The caller's object is returned, not the tracked one, and it now carries the
                // stored Id.
                return newEntity;
            }
            catch (Exception e)
            {
                trans.Dispose();
                db.Entry(existingEntity).State = EntityState.Detached;
                throw new Exception("Bus Station Update Failed: " + e.ToString());

            }
        }

        public void Delete(BusTicketSalesDatas entity)
        {
            var trans = db.Database.BeginTransaction();
            try
            {
                db.BusTicketSalesDatas.Remove(entity);
                db.SaveChanges();
                trans.Commit();
            }
            catch (Exception e)
            {
                trans.Dispose();
                throw new Exception("Bus Station Delete Failed: " + e.ToString());

            }
        }

        public void BulkCreate(List<BusTicketSalesDatas> entity)
        {
            var trans = db.Database.BeginTransaction();
            try
            {
                db.BusTicketSalesDatas.AddRange(entity);
                db.SaveChanges();
                trans.Commit();
            }
            catch (Exception e)
            {
                trans.Dispose();
                throw new Exception("Bus Station Bulk Creation Failed: " + e.ToString());

            }
        }

        public void BulkUpdate(List<BusTicketSalesDatas> entityList)
        {
            try
            {
                // Each item goes through Update with its own transaction, so if item 3 of 5 fails,
                // items 1 and 2 stay committed and items 4 and 5 are never tried.
                foreach (var entity in entityList)
                {
                    // An item whose Id has no matching row is skipped.
                    var existingEntity = db.BusTicketSalesDatas.FirstOrDefault(x => entity.Id == x.Id);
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

        public void BulkDelete(List<BusTicketSalesDatas> entity)
        {
            var trans = db.Database.BeginTransaction();
            try
            {
                db.BusTicketSalesDatas.RemoveRange(entity);
                db.SaveChanges();
                trans.Commit();
            }
            catch (Exception e)
            {
                trans.Dispose();
                throw new Exception("Bus Station Bulk Deletion Failed: " + e.ToString());

            }
        }

        public void Upsert(BusTicketSalesDatas newEntity)
        {

            // Matching is by Id only: an entity whose Id has no row is inserted through Create,
            // otherwise its values overwrite the found row through Update.
            var existingEntity = db.BusTicketSalesDatas.FirstOrDefault(x => x.Id == newEntity.Id);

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
