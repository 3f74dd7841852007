/*
 * Stores and changes shift preference rows through one Entity Framework context owned by each
 * repository instance. Create, Update, Delete, BulkCreate and BulkDelete each open a transaction,
 * call SaveChanges and then commit. On any exception they dispose the transaction and throw a new
 * Exception carrying a prefix and the original's full text. BulkUpdate and Upsert look rows up and
 * then call Update or Create, so each row they change is committed on its own. Upsert matches rows
 * by ShiftId and CompanyId rather than by Id.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository.RetailCamControlPanel
{
    public class RCCP_ShiftPreferenceRepository
    {
        /// <summary>
        /// Assigned only in the constructor, so all calls on one instance share its change tracker.
        /// Entities returned by GetAll or GetWhere stay tracked and can be passed straight to
        /// Update or Delete.
        /// </summary>
        private readonly RetailCamControlPanelContext db;

        public RCCP_ShiftPreferenceRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        public List<ShiftPreferences> GetAll()
        {
            return db.ShiftPreferences.ToList();
        }

        public List<ShiftPreferences> GetWhere(Expression<Func<ShiftPreferences, bool>> where)
        {
            return db.ShiftPreferences.Where(where).ToList();
        }

        public ShiftPreferences Create(ShiftPreferences entity)
        {
            var dbContextTransaction = db.Database.BeginTransaction();
            try
            {
                var result = db.ShiftPreferences.Add(entity);
                db.SaveChanges();
                dbContextTransaction.Commit();
                return result.Entity;
            }
            catch (Exception e)
            {
                // Disposing the uncommitted transaction rolls it back. The new Exception keeps the
                // original's message and stack trace as text, but not its type or an
                // InnerException.
                dbContextTransaction.Dispose();
                throw new Exception("Shift Preference Creation Failed: " + e.ToString());
            }
        }

        public ShiftPreferences Update(ShiftPreferences existingEntity, ShiftPreferences newEntity)
        {
            var dbContextTransaction = db.Database.BeginTransaction();
            try
            {
                // The caller's object takes the stored Id first, so SetValues copies the same key
                // back and only the other columns can change.
                newEntity.Id = existingEntity.Id;
                db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
                db.SaveChanges();
                dbContextTransaction.Commit();

                return newEntity;
            }
            catch (Exception e)
            {
                dbContextTransaction.Dispose();
                throw new Exception("Shift Preference Update Failed: " + e.ToString());
            }
        }

        public void Delete(ShiftPreferences entity)
        {
            var dbContextTransaction = db.Database.BeginTransaction();
            try
            {
                db.ShiftPreferences.Remove(entity);
                db.SaveChanges();
                dbContextTransaction.Commit();
            }
            catch (Exception e)
            {
                dbContextTransaction.Dispose();
                throw new Exception("Shift Preference Delete Failed: " + e.ToString());
            }
        }

        /// <summary>
        /// This methods will create entry in DB for shift preference.
        /// </summary>
        public void BulkCreate(List<ShiftPreferences> entity)
        {
            var dbContextTransaction = db.Database.BeginTransaction();
            try
            {
                db.ShiftPreferences.AddRange(entity);
                db.SaveChanges();
                dbContextTransaction.Commit();
            }
            catch (Exception e)
            {
                dbContextTransaction.Dispose();
                throw new Exception("Shift Preference Bulk Creation Failed: " + e.ToString());
            }
        }

        public void BulkUpdate(List<ShiftPreferences> entityList)
        {
            try
            {
                // There is no outer transaction here, and Update commits each found item on its
                // own. Example: with Ids 5, 9 and 12, where 9 has no row and 12 fails, row 5 stays
                // saved, 9 is skipped, and the error is wrapped twice, once by Update and once
                // here.
                foreach (var entity in entityList)
                {
                    // If no row has this Id, the item is skipped and the loop goes on.
                    var newEntity = db.ShiftPreferences.FirstOrDefault(x => entity.Id == x.Id);
                    if (newEntity == null)
                    {
                        continue;
                    }
                    Update(newEntity, entity);
                }
            }
            catch (Exception e)
            {
                throw new Exception("Shift Preference Bulk Update Failed: " + e.ToString());
            }
        }

        public void BulkDelete(List<ShiftPreferences> entity)
        {
            var dbContextTransaction = db.Database.BeginTransaction();
            try
            {
                db.ShiftPreferences.RemoveRange(entity);
                db.SaveChanges();
                dbContextTransaction.Commit();
            }
            catch (Exception e)
            {
                dbContextTransaction.Dispose();
                throw new Exception("Shift Preference Bulk Deletion Failed: " + e.ToString());
            }
        }

        public void Upsert(ShiftPreferences newEntity)
        {
            // If several rows share this ShiftId and CompanyId pair, FirstOrDefault returns one of
            // them in no set order. Update then gives newEntity that row's Id.
            var existingEntity = db.ShiftPreferences.FirstOrDefault(x => x.ShiftId == newEntity.ShiftId && x.CompanyId == newEntity.CompanyId);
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
