/*
 * Stores and reads FfverificationStudyReports rows through one RetailCamControlPanelContext that
 * the constructor creates and that every method except BulkDelete shares. Most writes run inside a
 * database transaction on that context. The update path copies incoming values onto a row the
 * context already tracks, so Upsert and BulkUpdate first load the stored row by Id and then pass
 * both objects to Update. Reads return materialized lists, or a single row or null when nothing
 * matches.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class FFVerificationStudyReportsRepository
    {
        /// <summary>
        /// Shared context. Rows loaded by the lookups stay tracked here, which is what lets Update
        /// change them in place.
        /// </summary>
        private readonly RetailCamControlPanelContext db;
        public FFVerificationStudyReportsRepository()
        {
            db = new RetailCamControlPanelContext();
        }
        /// <summary>
        /// Copies every property value of newEntity onto the tracked existingEntity. The Id is
        /// overwritten first so that the copied key equals the stored one and only the other
        /// columns change.
        /// </summary>
        private void Update(FfverificationStudyReports existingEntity, FfverificationStudyReports newEntity)
        {
            using var t = db.Database.BeginTransaction();
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            t.Commit();
            db.SaveChanges();
        }
        public void Create(FfverificationStudyReports entity)
        {
            using var t = db.Database.BeginTransaction();
            db.FfverificationStudyReports.Add(entity);
            db.SaveChanges();
            t.Commit();
        }
        public FfverificationStudyReports CreateAndReturnEntity(FfverificationStudyReports entity)
        {
            // Returns the same instance it was given, after it has been saved.
            Create(entity);
            return entity;
        }
        public void CreateRange(List<FfverificationStudyReports> entity)
        {
            using var t = db.Database.BeginTransaction();
            db.FfverificationStudyReports.AddRange(entity);
            db.SaveChanges();
            t.Commit();
        }
        /// <summary>
        /// Each item gets its own lookup and transaction; an Id with no stored row yields null from
        /// FirstOrDefault and that item is skipped.
        /// </summary>
        public void BulkUpdate(List<FfverificationStudyReports> entityList)
        {
            foreach (var entity in entityList)
            {
                var oldEntity = db.FfverificationStudyReports.FirstOrDefault(x => entity.Id == x.Id);
                if (oldEntity == null)
                    continue;
                Update(oldEntity, entity);
            }
        }
        public void Delete(FfverificationStudyReports entity)
        {
            using var t = db.Database.BeginTransaction();
            db.FfverificationStudyReports.Remove(entity); db.SaveChanges();
            t.Commit();
        }
        public void DeleteRange(List<FfverificationStudyReports> entity)
        {
            using var t = db.Database.BeginTransaction();
            db.FfverificationStudyReports.RemoveRange(entity); db.SaveChanges();
            t.Commit();
        }
        public void BulkDelete(List<FfverificationStudyReports> entity)
        {
            // Uses its own short-lived context instead of the shared one, so the entities are
            // attached for deletion there and that context is disposed when the method ends.
            using var db = new RetailCamControlPanelContext();
            db.FfverificationStudyReports.RemoveRange(entity); db.SaveChanges();
        }
        public void Upsert(FfverificationStudyReports newEntity)
        {
            // Example: an entity with Id 5 is inserted when no stored row has Id 5; when that row
            // exists, its values are replaced instead.
            var oldEntity = db.FfverificationStudyReports.FirstOrDefault(x => x.Id == newEntity.Id);
            if (oldEntity == null)
                Create(newEntity);
            else
                Update(oldEntity, newEntity);
        }
        public List<FfverificationStudyReports> GetWhere(Expression<Func<FfverificationStudyReports, bool>> whereClause)
        {
            return db.FfverificationStudyReports.Where(whereClause).ToList();
        }
        public List<FfverificationStudyReports> GetAll()
        {
            return db.FfverificationStudyReports.ToList();
        }
        public FfverificationStudyReports GetOneById(long Id)
        {
            return db.FfverificationStudyReports.FirstOrDefault(x => x.Id == Id);
        }

    }
}
