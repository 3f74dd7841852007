/*
 * Reads and writes Ffcamera15MinuteValue rows in the RetailCamControlPanel database. Create, the
 * two-argument Update and the reads share the context held in a field for the repository's
 * lifetime. The one-argument Update and the bulk delete each open and dispose their own context.
 * The two-argument Update works on an entity tracked by the field context, such as a row returned
 * by GetAll or GetWhere.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class Ffcamera15MinuteValueRepository
    {
        private readonly RetailCamControlPanelContext db;

        public Ffcamera15MinuteValueRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        public void Create(Ffcamera15MinuteValue entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.Ffcamera15MinuteValue.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        /// <summary>
        /// Returns the same instance that was passed in, after SaveChanges has run, so
        /// database-generated values are already set on it.
        /// </summary>
        public Ffcamera15MinuteValue CreateAndReturnEntity(Ffcamera15MinuteValue entity)
        {
            Create(entity);
            return entity;
        }

        public void Update(Ffcamera15MinuteValue existingEntity, Ffcamera15MinuteValue newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // CameraId is copied from the tracked row so that SetValues leaves that value as it
            // was while every other property is overwritten from newEntity.
            newEntity.CameraId = existingEntity.CameraId;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }

        public void Update(Ffcamera15MinuteValue newEntity)
        {
            // This local context shadows the field, so the entity is attached to it and marked
            // modified as a whole, which writes every column. Copies tracked by the field context
            // are not refreshed.
            using (var db = new RetailCamControlPanelContext())
            {
                db.Ffcamera15MinuteValue.Update(newEntity);
                db.SaveChanges();
            }
        }

        public void DeleteFfcamera15MinuteValueBulk(List<Ffcamera15MinuteValue> model)
        {
            // The entities are attached to a new context and deleted by key. An empty list makes
            // SaveChanges a no-op.
            using var db = new RetailCamControlPanelContext();
            db.Ffcamera15MinuteValue.RemoveRange(model);
            db.SaveChanges();
        }

        public List<Ffcamera15MinuteValue> GetAll()
        {
            return db.Ffcamera15MinuteValue.ToList();
        }

        public List<Ffcamera15MinuteValue> GetWhere(Expression<Func<Ffcamera15MinuteValue, bool>> whereClause)
        {
            // The expression is translated into the query, so filtering runs in the database
            // before the rows are materialised into a list.
            return db.Ffcamera15MinuteValue.Where(whereClause).ToList();
        }
    }
}
