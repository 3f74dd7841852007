/*
 * Stores and reads area staff-hour rows through one database context that the repository creates
 * for itself and keeps, so every call shares the same change tracker. Single rows go through
 * Upsert, which finds a row by Id and either adds the new entity or copies its values onto the
 * tracked row. Lists are added, updated or removed in one transaction per call and written with
 * the BulkSaveChanges extension. Reads filter by area.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace FensaTix.Repository
{
    using Database = FensaTix.Database.RetailCamControlPanel;

    public class AreaStaffHourRepository
    {
        private readonly Database.RetailCamControlPanelContext db;
        public AreaStaffHourRepository()
        {
            db = new Database.RetailCamControlPanelContext();
        }
       

        #region Private Methods
        /// <summary>
        /// Copies every value of newEntity onto the tracked existingEntity. newEntity first takes
        /// the existing Id, so the key copied over matches the tracked row. The SaveChanges call at
        /// the end writes the copied values.
        /// </summary>
        private void Update(Database.AreaStaffHours existingEntity, Database.AreaStaffHours newEntity)
        {
            using var tran = db.Database.BeginTransaction();
            newEntity.Id = existingEntity.Id;
            var entry = db.Entry(existingEntity);
            entry.CurrentValues.SetValues(newEntity);
            tran.Commit();
            db.SaveChanges();
        }
        #endregion
        public void Create(Database.AreaStaffHours entity)
        {
            using var tran = db.Database.BeginTransaction();
            db.AreaStaffHours.Add(entity);
            db.SaveChanges();
            tran.Commit();
        }
        /// <summary>
        /// If adding or saving throws, the transaction is disposed without Commit, which rolls it
        /// back, and the exception is rethrown to the caller.
        /// </summary>
        public void CreateRange(List<Database.AreaStaffHours> entity)
        {
            var tran = db.Database.BeginTransaction();
            try
            {
                db.AreaStaffHours.AddRange(entity);
                db.BulkSaveChanges();
                tran.Commit();
            }
            catch (Exception)
            {
                 tran.Dispose();
                 throw;
            }
        }
        public void UpdateRange(List<Database.AreaStaffHours> entity)
        {
            var tran = db.Database.BeginTransaction();
            try
            {
                db.AreaStaffHours.UpdateRange(entity);
                db.BulkSaveChanges();
                tran.Commit();
            }
            catch (Exception)
            {
                tran.Dispose();
                throw;
            }
        }
        public void DeleteRange(List<Database.AreaStaffHours> entity)
        {
            var tran = db.Database.BeginTransaction();
            try
            {
                db.AreaStaffHours.RemoveRange(entity);
                db.BulkSaveChanges();
                tran.Commit();
            }
            catch (Exception)
            {
                tran.Dispose();
                throw;
            }
        }
        public void Upsert(Database.AreaStaffHours newEntity)
        {
            // An Id that matches no row, such as a default 0, leads to Create. An Id of 7 that is
            // already stored is updated in place.
            var existingEntity = db.AreaStaffHours.FirstOrDefault(x => x.Id == newEntity.Id);
            if (existingEntity == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }
        }

        /// <summary>
        /// Returns an empty list, not null, when the area has no rows.
        /// </summary>
        public List<Database.AreaStaffHours> GetManyByAreaId(long areaId)
        {
            return db.AreaStaffHours.Where(x => x.AreaId == areaId).ToList();
        }

    }


}
