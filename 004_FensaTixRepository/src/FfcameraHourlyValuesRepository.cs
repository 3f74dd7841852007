/*
 * Stores and queries FfcameraHourlyValues rows in the RetailCamControlPanel database. A context
 * created in the constructor serves Create, the two-argument Update, GetAll and GetWhere. The
 * one-argument Update and the bulk delete use a short-lived context of their own instead. Because
 * of that split, changes made through the short-lived contexts do not show up in entities already
 * loaded by the field context.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class FfcameraHourlyValuesRepository
    {
        private readonly RetailCamControlPanelContext db;

        public FfcameraHourlyValuesRepository()
        {
            db = new RetailCamControlPanelContext();
        }
        public void Create(FfcameraHourlyValues entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.FfcameraHourlyValues.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        /// <summary>
        /// The returned object is the argument itself, so any values set during SaveChanges, such
        /// as generated keys, can be read from it.
        /// </summary>
        public FfcameraHourlyValues CreateAndReturnEntity(FfcameraHourlyValues entity)
        {
            Create(entity);
            return entity;
        }

        public void Update(FfcameraHourlyValues existingEntity, FfcameraHourlyValues newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // Keeping the tracked row's CameraId means SetValues cannot alter it; all other
            // properties take the values of newEntity.
            newEntity.CameraId = existingEntity.CameraId;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }

        public void Update(FfcameraHourlyValues newEntity)
        {
            // The using block disposes this separate context after saving. Update marks the
            // detached entity and all its properties as modified.
            using (var db = new RetailCamControlPanelContext())
            {
                db.FfcameraHourlyValues.Update(newEntity);
                db.SaveChanges();
            }
        }
        public void DeleteFfcameraHourlyValuesBulk(List<FfcameraHourlyValues> model)
        {
            // RemoveRange attaches the given rows to a new context and deletes each one by its key
            // when SaveChanges runs.
            using var db = new RetailCamControlPanelContext();
            db.FfcameraHourlyValues.RemoveRange(model);
            db.SaveChanges();
        }
        public List<FfcameraHourlyValues> GetAll()
        {
            return db.FfcameraHourlyValues.ToList();
        }

        public List<FfcameraHourlyValues> GetWhere(Expression<Func<FfcameraHourlyValues, bool>> whereClause)
        {
            // The filter is applied in the database, and ToList runs the query at once, returning
            // an empty list when nothing matches.
            return db.FfcameraHourlyValues.Where(whereClause).ToList();
        }
    }
}
