/*
 * Keeps shift wage rows in step with callers, using a context created per repository instance.
 * Single and bulk create and delete, plus Update, each wrap SaveChanges in a transaction that
 * commits on success. On failure the transaction is disposed and a new Exception is thrown with a
 * wage-specific prefix. BulkUpdate calls Update per row, and Upsert calls Create or Update after
 * looking a row up by CompanyId and ShiftId, so neither groups its rows into one transaction.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository.RetailCamControlPanel
{
    public class RCCP_ShiftWageRepository
    {
        private readonly RetailCamControlPanelContext db;

        public RCCP_ShiftWageRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        public List<ShiftWages> GetAll()
        {
            return db.ShiftWages.ToList();
        }

        public List<ShiftWages> GetWhere(Expression<Func<ShiftWages, bool>> where)
        {
            return db.ShiftWages.Where(where).ToList();
        }

        public ShiftWages Create(ShiftWages entity)
        {
            var dbContextTransaction = db.Database.BeginTransaction();
            try
            {
                var result = db.ShiftWages.Add(entity);
                db.SaveChanges();
                dbContextTransaction.Commit();
                // result.Entity is the passed-in object, now tracked and holding any key the
                // database generated during SaveChanges.
                return result.Entity;
            }
            catch (Exception e)
            {
                dbContextTransaction.Dispose();
                throw new Exception("Shift Wage Creation Failed: " + e.ToString());
            }
        }

        public ShiftWages Update(ShiftWages existingEntity, ShiftWages newEntity)
        {
            var dbContextTransaction = db.Database.BeginTransaction();
            try
            {
                newEntity.Id = existingEntity.Id;
                // SetValues copies property values from newEntity onto the tracked row. Because Id
                // was set to match just before, the key is written back unchanged.
                db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
                db.SaveChanges();
                dbContextTransaction.Commit();

                // Returns the caller's object rather than the tracked one; after the copy they
                // hold the same values.
                return newEntity;
            }
            catch (Exception e)
            {
                dbContextTransaction.Dispose();
                throw new Exception("Shift Wage Update Failed: " + e.ToString());
            }
        }

        public void Delete(ShiftWages entity)
        {
            var dbContextTransaction = db.Database.BeginTransaction();
            try
            {
                db.ShiftWages.Remove(entity);
                db.SaveChanges();
                dbContextTransaction.Commit();
            }
            catch (Exception e)
            {
                dbContextTransaction.Dispose();
                throw new Exception("Shift Wage Delete Failed: " + e.ToString());
            }
        }

        public void BulkCreate(List<ShiftWages> entity)
        {
            var dbContextTransaction = db.Database.BeginTransaction();
            try
            {
                // An empty list adds nothing, so SaveChanges writes no rows and the empty
                // transaction is still committed.
                db.ShiftWages.AddRange(entity);
                db.SaveChanges();
                dbContextTransaction.Commit();
            }
            catch (Exception e)
            {
                dbContextTransaction.Dispose();
                throw new Exception("Shift Wage Bulk Creation Failed: " + e.ToString());
            }
        }

        public void BulkUpdate(List<ShiftWages> entityList)
        {
            try
            {
                // An empty list returns without touching the database. A null list throws inside
                // the try and is rethrown with this prefix.
                foreach (var entity in entityList)
                {
                    // If no row has this Id, the item is skipped and the loop goes on.
                    var newEntity = db.ShiftWages.FirstOrDefault(x => entity.Id == x.Id);
                    if (newEntity == null)
                    {
                        continue;
                    }
                    Update(newEntity, entity);
                }
            }
            catch (Exception e)
            {
                throw new Exception("Shift Wage Bulk Update Failed: " + e.ToString());
            }
        }

        public void BulkDelete(List<ShiftWages> entity)
        {
            var dbContextTransaction = db.Database.BeginTransaction();
            try
            {
                db.ShiftWages.RemoveRange(entity);
                db.SaveChanges();
                dbContextTransaction.Commit();
            }
            catch (Exception e)
            {
                dbContextTransaction.Dispose();
                throw new Exception("Shift Wage Bulk Deletion Failed: " + e.ToString());
            }
        }

        public void Upsert(ShiftWages newEntity)
        {
            // Example: a row with CompanyId 3 and ShiftId 7 already exists, so a newEntity with
            // those values updates that row and takes its Id, whatever Id the caller set.
            var existingEntity = db.ShiftWages.FirstOrDefault(x => x.CompanyId == newEntity.CompanyId && x.ShiftId == newEntity.ShiftId);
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
