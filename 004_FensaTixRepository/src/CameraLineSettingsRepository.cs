/*
 * Manages camera line setting rows through a database context that the repository creates and
 * keeps. Adding, removing and upserting each save inside their own transaction. Upsert matches by
 * Id and copies values onto the stored row when one exists. Rows can be read by camera or by any
 * filter expression.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
namespace FensaTix.Repository
{
   using Database = FensaTix.Database.RetailCamControlPanel;

   public class CameraLineSettingsRepository
    {
        private readonly Database.RetailCamControlPanelContext db;
        public CameraLineSettingsRepository()
        {
            db = new Database.RetailCamControlPanelContext();
        }
        #region Private Methods
        private void Update(Database.CameraLineSettings existingEntity, Database.CameraLineSettings newEntity)
        {
            using var tran = db.Database.BeginTransaction();
            // The stored Id is copied onto newEntity so SetValues keeps the tracked row's key. The
            // SaveChanges call below writes the other values.
            newEntity.Id = existingEntity.Id;
            var entry = db.Entry(existingEntity);

            entry.CurrentValues.SetValues(newEntity);
            tran.Commit();
            db.SaveChanges();
        }
        #endregion
        public void Create(Database.CameraLineSettings entity)
        {
            using var tran = db.Database.BeginTransaction();
            db.CameraLineSettings.Add(entity);
            db.SaveChanges();
            tran.Commit();
        }

        public void CreateRange(List<Database.CameraLineSettings> entity)
        {
            using var tran = db.Database.BeginTransaction();
            db.CameraLineSettings.AddRange(entity);
            db.SaveChanges();
            tran.Commit();
        }
        public void DeleteRange(List<Database.CameraLineSettings> entity)
        {
            using var tran = db.Database.BeginTransaction();
            db.CameraLineSettings.RemoveRange(entity);
            db.SaveChanges();
            tran.Commit();
        }
        public void Upsert(Database.CameraLineSettings newEntity)
        {
            // An Id with no stored row, such as a default 0, leads to Create. An existing Id is
            // updated in place.
            var existingEntity = db.CameraLineSettings.FirstOrDefault(x => x.Id == newEntity.Id);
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
        /// Removes the given rows in one transaction and save, the same steps as DeleteRange.
        /// </summary>
        public void BulkDeleteCameraLineSetting(List<Database.CameraLineSettings> entity)
        {
            using var tran = db.Database.BeginTransaction();
            db.CameraLineSettings.RemoveRange(entity);
            db.SaveChanges();
            tran.Commit();
        }

        /// <summary>
        /// The expression is translated into the database query, so only matching rows are loaded.
        /// </summary>
        public List<Database.CameraLineSettings> GetWhere(Expression<Func<Database.CameraLineSettings, bool>> where)
        {
            return db.CameraLineSettings.Where(where).ToList();
        }

        public List<Database.CameraLineSettings> GetManyByCameraId(long cameraId)
        {
            // Returns an empty list when the camera has no settings.
            return db.CameraLineSettings.Where(x => x.CameraId == cameraId).ToList();
        }

    }
}
