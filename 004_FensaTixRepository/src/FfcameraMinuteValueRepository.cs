/*
 * Handles FfcameraMinuteValues rows in the RetailCamControlPanel database. The context kept in a
 * field backs inserts, the two-argument Update and both reads, so entities returned by GetAll or
 * GetWhere stay tracked for later updates. The one-argument Update and the bulk delete open their
 * own disposable context and work on detached entities. CreateAndReturnEntity is Create followed
 * by handing back the same object.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class FfcameraMinuteValueRepository
    {
        private readonly RetailCamControlPanelContext db;

        public FfcameraMinuteValueRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        public void Create(FfcameraMinuteValues entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.FfcameraMinuteValues.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        /// <summary>
        /// Gives back the argument after Create has saved it, so values assigned during the save
        /// are visible on it.
        /// </summary>
        public FfcameraMinuteValues CreateAndReturnEntity(FfcameraMinuteValues entity)
        {
            Create(entity);
            return entity;
        }


        public void Update(FfcameraMinuteValues existingEntity, FfcameraMinuteValues newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // newEntity takes the tracked row's CameraId before SetValues, so that field is
            // unchanged while the rest are replaced.
            newEntity.CameraId = existingEntity.CameraId;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }

        public void Update(FfcameraMinuteValues newEntity)
        {
            // A new context that shadows the field attaches newEntity as modified and writes all
            // its columns. It is then disposed.
            using (var db = new RetailCamControlPanelContext())
            {
                db.FfcameraMinuteValues.Update(newEntity);
                db.SaveChanges();
            }
        }

        public void DeleteFFCameraMinuteValueBulk(List<FfcameraMinuteValues> model)
        {
            // The entities are deleted by key through a context that lives only for this call.
            // Entities the field context already holds remain in memory.
            using (var db = new RetailCamControlPanelContext())
            {
                db.FfcameraMinuteValues.RemoveRange(model);
                db.SaveChanges();
            }
        }

        public List<FfcameraMinuteValues> GetAll()
        {
            return db.FfcameraMinuteValues.ToList();
        }

        public List<FfcameraMinuteValues> GetWhere(Expression<Func<FfcameraMinuteValues, bool>> whereClause)
        {
            // The predicate becomes part of the query, and the matches are loaded into a new list.
            return db.FfcameraMinuteValues.Where(whereClause).ToList();
        }

    }
}
