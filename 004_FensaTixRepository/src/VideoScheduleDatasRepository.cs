/*
 * Stores VideoScheduleDatas rows in RetailCamControlPanelContext. Create, the two-argument Update,
 * GetAll and GetWhere share one context held for the repository's lifetime, so entities they
 * return stay tracked by it. The single-argument Update and the bulk delete each open a
 * short-lived context and treat their arguments as detached.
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
    public class VideoScheduleDatasRepository
    {
        /// <summary>
        /// Shared by every method that does not declare its own local context.
        /// </summary>
        private readonly RetailCamControlPanelContext db;
        public VideoScheduleDatasRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        public void Create(VideoScheduleDatas entity)
        {
            using IDbContextTransaction transaction = db.Database.BeginTransaction();
            db.VideoScheduleDatas.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        public VideoScheduleDatas CreateAndReturnEntity(VideoScheduleDatas entity)
        {
            Create(entity);
            return entity;
        }
        /// <summary>
        /// existingEntity must already be tracked by the shared context, for example because it
        /// came from GetWhere here; SetValues copies newEntity's values onto it and marks only the
        /// properties that differ as modified.
        /// </summary>
        public void Update(VideoScheduleDatas existingEntity, VideoScheduleDatas newEntity)
        {
            using IDbContextTransaction transaction = db.Database.BeginTransaction();
            // Copying RowId first keeps SetValues from changing the key of a tracked entity, which
            // EF Core rejects.
            newEntity.RowId = existingEntity.RowId;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }

        /// <summary>
        /// The local db hides the shared field, so newEntity need not be tracked; Update attaches
        /// it with every property marked modified.
        /// </summary>
        public void Update(VideoScheduleDatas newEntity)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                db.VideoScheduleDatas.Update(newEntity);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// RemoveRange attaches detached entities as deleted, and all removals are sent in one
        /// SaveChanges.
        /// </summary>
        public void DeleteVideoScheduleDatasBulk(List<VideoScheduleDatas> model)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                db.VideoScheduleDatas.RemoveRange(model);
                db.SaveChanges();
            }
        }

        public List<VideoScheduleDatas> GetAll()
        {
            return db.VideoScheduleDatas.ToList();
        }

        public List<VideoScheduleDatas> GetWhere(Expression<Func<VideoScheduleDatas, bool>> whereClause)
        {
            return db.VideoScheduleDatas.Where(whereClause).ToList();
        }
    }
}
