/*
 * Manages ReportFolders rows through an instance-owned RetailCamControlPanelContext. Besides the
 * shared repository methods, it offers a single-row Delete, a lookup by Id and a create that hands
 * back the saved entity. Each insert and delete method calls SaveChanges inside its own
 * transaction and commits once SaveChanges succeeds. BulkUpdate and Upsert find stored rows by Id
 * and pass them to the private Update, which copies the new values onto the tracked row. Upsert
 * inserts when nothing matches.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class ReportFoldersRepository
    {
        private readonly RetailCamControlPanelContext db;
        public ReportFoldersRepository() 
        {
            db = new RetailCamControlPanelContext();
        }
        private void Update(ReportFolders existingEntity, ReportFolders newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            var checkAffectedRows = db.SaveChanges();
        }
        public void Create(ReportFolders entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.ReportFolders.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        public ReportFolders CreateAndReturnEntity(ReportFolders entity)
        {
            // Create adds this same instance to the context. After SaveChanges, any
            // store-generated key is written back onto it, so the caller receives the object with
            // its Id filled in.
            Create(entity);
            return entity;
        }
        public void CreateRange(List<ReportFolders> entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.ReportFolders.AddRange(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        public void BulkUpdate(List<ReportFolders> entityList)
        {
            
            foreach (var entity in entityList)
            {
                var existingEntity = db.ReportFolders.FirstOrDefault(x => entity.Id == x.Id);
                if (existingEntity == null)
                {
                    continue;
                }
                Update(existingEntity, entity);
            }
        }
                
        public void Delete(ReportFolders entity)
        {
            using var transaction = db.Database.BeginTransaction();
            // Remove only marks the entity for deletion, and the DELETE runs at SaveChanges. If
            // SaveChanges throws, the transaction is never committed, and disposing it at the end
            // of the method rolls it back.
            db.ReportFolders.Remove(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        public void DeleteRange(List<ReportFolders> entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.ReportFolders.RemoveRange(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        public void Upsert(ReportFolders newEntity)
        {
            var existing = db.ReportFolders.FirstOrDefault(x => x.Id == newEntity.Id);
            if (existing == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existing, newEntity);
            }
        }
        public List<ReportFolders> GetWhere(Expression<Func<ReportFolders, bool>> whereClause)
        {
            return db.ReportFolders.Where(whereClause).ToList();
        }
        public List<ReportFolders> GetAll()
        {
            return db.ReportFolders.ToList();
        }
        public ReportFolders GetOneById(Int64 Id)
        {
            // Returns null when no folder has this Id.
            return db.ReportFolders.FirstOrDefault(x => x.Id == Id);
        }
        
    }
}
