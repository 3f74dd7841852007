/*
 * Stores daily report summaries. Create, GetAll, GetWhere and the two-argument Update use the
 * context created in the constructor. The single-argument Update and the bulk delete each open a
 * short-lived context inside a using, so the entities passed to them need not be tracked by this
 * instance and stay untracked here afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.Database.RetailCamControlPanel;
using Microsoft.EntityFrameworkCore;

namespace FensaTix.Repository
{
    public class FfreportSummaryDailiesRepository
    {
        private readonly RetailCamControlPanelContext db;

        public FfreportSummaryDailiesRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        public void Create(FfreportSummaryDailies entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.FfreportSummaryDailies.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        public FfreportSummaryDailies CreateAndReturnEntity(FfreportSummaryDailies entity)
        {
            Create(entity);
            return entity;
        }

        public void Update(FfreportSummaryDailies existingEntity, FfreportSummaryDailies newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // The stored CameraId is copied onto the incoming values before SetValues copies every
            // scalar property across.
            newEntity.CameraId = existingEntity.CameraId;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }

        public void Update(FfreportSummaryDailies newEntity)
        {
            // This local context hides the db field for the rest of the method.
            using var db = new RetailCamControlPanelContext();
            
            // Update attaches the entity and marks all its properties modified, so SaveChanges
            // writes every column by key without reading the row first.
            db.FfreportSummaryDailies.Update(newEntity);
            db.SaveChanges();
        }

        public void DeleteFfreportSummaryDailiesBulk(List<FfreportSummaryDailies> model)
        {
            using var db = new RetailCamControlPanelContext();
            // RemoveRange marks each given entity deleted by key, and one SaveChanges then issues
            // all the deletes; an empty list saves nothing.
            db.FfreportSummaryDailies.RemoveRange(model);
            db.SaveChanges();
        }
        
        public List<FfreportSummaryDailies> GetAll()
        {
            return db.FfreportSummaryDailies.ToList();
        }

        public List<FfreportSummaryDailies> GetWhere(Expression<Func<FfreportSummaryDailies, bool>> whereClause)
        {
            // The expression is handed to the query provider, so only SQL-translatable predicates
            // work.
            return db.FfreportSummaryDailies.Where(whereClause).ToList();
        }
    }
}
