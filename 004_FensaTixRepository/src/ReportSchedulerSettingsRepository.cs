/*
 * Stores and reads ReportSchedulerSettings rows through a RetailCamControlPanelContext that each
 * repository creates and keeps for its lifetime. Inserts and deletes each save inside a
 * transaction that is committed after SaveChanges, and CreateAndReturnEntity returns the instance
 * it inserted. Two keys are used for matching: BulkUpdate finds the stored row by ReportId, while
 * Upsert and GetOneById use Id. The private Update then overwrites the tracked row with the
 * incoming values.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class ReportSchedulerSettingsRepository
    {
        private readonly RetailCamControlPanelContext db;
        public ReportSchedulerSettingsRepository() 
        {
            db = new RetailCamControlPanelContext();
        }
        private void Update(ReportSchedulerSettings existingEntity, ReportSchedulerSettings newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // The stored Id replaces the incoming one. So when BulkUpdate has matched on ReportId,
            // an entity carrying a different Id still updates the row it matched, and that row
            // keeps its own key.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            var checkAffectedRows = db.SaveChanges();
        }
        public void Create(ReportSchedulerSettings entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.ReportSchedulerSettings.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        public ReportSchedulerSettings CreateAndReturnEntity(ReportSchedulerSettings entity)
        {
            Create(entity);
            return entity;
        }
        public void CreateRange(List<ReportSchedulerSettings> entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.ReportSchedulerSettings.AddRange(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        public void BulkUpdate(List<ReportSchedulerSettings> entityList)
        {
            
            foreach (var entity in entityList)
            {
                // If several rows share a ReportId, only the one FirstOrDefault returns is
                // updated. Entities whose ReportId has no row are skipped.
                var existingEntity = db.ReportSchedulerSettings.FirstOrDefault(x => entity.ReportId == x.ReportId);
                if (existingEntity == null)
                    continue;
                Update(existingEntity, entity);
            }
        }
                
        public void Delete(ReportSchedulerSettings entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.ReportSchedulerSettings.Remove(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        public void DeleteRange(List<ReportSchedulerSettings> entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.ReportSchedulerSettings.RemoveRange(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        public void Upsert(ReportSchedulerSettings newEntity)
        {
            // Matching here is on Id, not ReportId, so an entity with a new Id but an existing
            // ReportId is inserted as a new row.
            var existing = db.ReportSchedulerSettings.FirstOrDefault(x => x.Id == newEntity.Id);
            if (existing == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existing, newEntity);
            }
        }
        public List<ReportSchedulerSettings> GetWhere(Expression<Func<ReportSchedulerSettings, bool>> whereClause)
        {
            return db.ReportSchedulerSettings.Where(whereClause).ToList();
        }
        public List<ReportSchedulerSettings> GetAll()
        {
            // Loads the whole table into memory and adds every row to the change tracker.
            return db.ReportSchedulerSettings.ToList();
        }
        public ReportSchedulerSettings GetOneById(Int64 Id)
        {
            return db.ReportSchedulerSettings.FirstOrDefault(x => x.Id == Id);
        }
        
    }
}
