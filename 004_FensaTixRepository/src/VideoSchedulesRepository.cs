/*
 * Handles VideoSchedules rows in RetailCamControlPanelContext. Create, the two-argument Update and
 * both queries use one context kept for the repository's lifetime, so queried entities remain
 * tracked there. The single-argument Update and DeleteVideoSchedulesBulk each create and dispose a
 * local context and work on detached entities.
 */
using FensaTix.Database.RetailCamControlPanel;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class VideoSchedulesRepository
    {
        private readonly RetailCamControlPanelContext db;
        public VideoSchedulesRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        public void Create(VideoSchedules entity)
        {
            using IDbContextTransaction transaction = db.Database.BeginTransaction();
            db.VideoSchedules.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        public VideoSchedules CreateAndReturnEntity(VideoSchedules entity)
        {
            Create(entity);
            return entity;
        }
        /// <summary>
        /// existingEntity must be tracked by this repository's shared context; SetValues copies the
        /// scalar values of newEntity onto it, and only the properties that change are written.
        /// </summary>
        public void Update(VideoSchedules existingEntity, VideoSchedules newEntity)
        {
            using IDbContextTransaction transaction = db.Database.BeginTransaction();
            // RowId is copied first so that SetValues never tries to alter the key of the tracked
            // row.
            newEntity.RowId = existingEntity.RowId;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }

        /// <summary>
        /// A separate context is used, so the argument is attached and every column is overwritten,
        /// whatever the shared context already tracks.
        /// </summary>
        public void Update(VideoSchedules newEntity)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                db.VideoSchedules.Update(newEntity);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// The whole list is deleted in one SaveChanges call on a fresh context.
        /// </summary>
        public void DeleteVideoSchedulesBulk(List<VideoSchedules> model)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                db.VideoSchedules.RemoveRange(model);
                db.SaveChanges();
            }
        }

        public List<VideoSchedules> GetAll()
        {
            return db.VideoSchedules.ToList();
        }

        public List<VideoSchedules> GetWhere(Expression<Func<VideoSchedules, bool>> whereClause)
        {
            return db.VideoSchedules.Where(whereClause).ToList();
        }
    }
}
