/*
 * Keeps one FfcameraSettings row per CameraId in the RetailCamControlPanel database. Upsert looks
 * up settings by CameraId. It inserts newEntity when none exists, or copies its values onto the
 * tracked row. That path, Create, the two-argument Update and the reads share the context created
 * with the repository. The one-argument Update writes a detached entity through its own context.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class FfcameraSettingRepository
    {
        private readonly RetailCamControlPanelContext db;

        public FfcameraSettingRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        public void Create(FfcameraSettings entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.FfcameraSettings.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        public void Update(FfcameraSettings existingEntity, FfcameraSettings newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // Keeps the tracked row's CameraId before SetValues so that it stays the same; the
            // other properties come from newEntity.
            newEntity.CameraId = existingEntity.CameraId;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }

        public void Update(FfcameraSettings newEntity)
        {
            // The local context hides the field, marks the whole entity modified and is disposed
            // after the save.
            using (var db = new RetailCamControlPanelContext())
            {
                db.FfcameraSettings.Update(newEntity);
                db.SaveChanges();
            }
        }

        public void Upsert(FfcameraSettings newEntity)
        {
            // When called from here, Update receives rows whose CameraId already equals
            // newEntity's, so the copy there changes nothing.
            FfcameraSettings exist = db.FfcameraSettings.FirstOrDefault(x => x.CameraId == newEntity.CameraId);

            if (exist == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(exist, newEntity);
            }
        }

        public List<FfcameraSettings> GetAll()
        {
            return db.FfcameraSettings.ToList();
        }

        public List<FfcameraSettings> GetWhere(Expression<Func<FfcameraSettings, bool>> whereClause)
        {
            // Runs the filter in the database and returns the matching settings as a list, which
            // is empty when nothing matches.
            return db.FfcameraSettings.Where(whereClause).ToList();
        }
    }
}
