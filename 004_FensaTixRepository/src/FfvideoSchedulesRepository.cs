/*
 * Adds, changes, removes and queries FfvideoSchedules rows. Create, BulkCreate, the two-argument
 * Update and the reads use the context built in the constructor. The one-argument Update, Delete
 * and BulkDelete each open and dispose a separate context for a single save.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class FfvideoSchedulesRepository
    {
        private readonly RetailCamControlPanelContext db;
        public FfvideoSchedulesRepository()
        {
            db = new RetailCamControlPanelContext();
        }
        public void Create(FfvideoSchedules entity)
        {
            using var t = db.Database.BeginTransaction();
            db.FfvideoSchedules.Add(entity);
            db.SaveChanges();
            t.Commit();
        }
        public void BulkCreate(List<FfvideoSchedules> entity)
        {
            using (var t = db.Database.BeginTransaction())
            {
                db.FfvideoSchedules.AddRange(entity);
                db.SaveChanges();
                t.Commit();
            }
        }
        /// <summary>
        /// existingEntity must be tracked by the shared context, for example as returned by GetAll
        /// or GetWhere. Its Id is copied onto newEntity so that SetValues leaves the key unchanged.
        /// </summary>
        public void Update(FfvideoSchedules existingEntity, FfvideoSchedules newEntity)
        {
            using var t = db.Database.BeginTransaction();
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            t.Commit();
            db.SaveChanges();
        }
        public void Update(FfvideoSchedules newEntity)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                // Update attaches the entity to this fresh context and marks it modified, so it is
                // written by its own key without being loaded first.
                db.FfvideoSchedules.Update(newEntity);
                db.SaveChanges();
            }
        }
        public void Delete(FfvideoSchedules newEntity)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                db.FfvideoSchedules.Remove(newEntity);
                db.SaveChanges();
            }
        }
        public void BulkDelete(List<FfvideoSchedules> newEntity)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                db.FfvideoSchedules.RemoveRange(newEntity);
                db.SaveChanges();
            }
        }
        public List<FfvideoSchedules> GetAll()
        {
            return db.FfvideoSchedules.ToList();
        }
        /// <summary>
        /// The query provider translates the expression, so it may use only operations that can run
        /// in the database.
        /// </summary>
        public List<FfvideoSchedules> GetWhere(Expression<Func<FfvideoSchedules, bool>> whereClause)
        {
            return db.FfvideoSchedules.Where(whereClause).ToList();
        }
    }
}
