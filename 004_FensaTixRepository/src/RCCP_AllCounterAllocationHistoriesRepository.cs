/*
 * Stores and reads AllCounterAllocationHistories rows through one RetailCamControlPanelContext,
 * which the repository creates and keeps for its whole life, so every entity it loads stays
 * tracked across later calls. Create, CreateRange and DeleteRange each open a database transaction
 * around the change, while GetWhere and GetAll read rows into lists. BulkUpdate and Upsert look
 * rows up by Id and pass each match to the private Update, which overwrites the tracked row's
 * values. Upsert calls Create instead when no row matches.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class RCCP_AllCounterAllocationHistoriesRepository
    {
        /// <summary>
        /// The context is shared by every method and is not disposed anywhere in this class, so its
        /// change tracker keeps each row any call has read.
        /// </summary>
        private readonly RetailCamControlPanelContext db;
        public RCCP_AllCounterAllocationHistoriesRepository() 
        {
            db = new RetailCamControlPanelContext();
        }
        private void Update(AllCounterAllocationHistories existingEntity, AllCounterAllocationHistories newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // Copying the tracked row's Id onto the incoming entity keeps the key unchanged when
            // SetValues copies every property, the key included.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            var checkAffectedRows = db.SaveChanges();
        }
        public void Create(AllCounterAllocationHistories entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.AllCounterAllocationHistories.Add(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }
                
        public void CreateRange(List<AllCounterAllocationHistories> entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.AllCounterAllocationHistories.AddRange(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        public void BulkUpdate(List<AllCounterAllocationHistories> entityList)
        {
            
            foreach (var entity in entityList)
            {
                // Each item costs one query. An item whose Id has no row is skipped without
                // notice. Each match is saved in its own transaction, so an exception partway
                // through leaves the earlier items saved.
                var existingEntity = db.AllCounterAllocationHistories.FirstOrDefault(x => entity.Id == x.Id);
                if (existingEntity == null)
                {
                    continue;
                }
                Update(existingEntity, entity);
            }
        }
                
        public void DeleteRange(List<AllCounterAllocationHistories> entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.AllCounterAllocationHistories.RemoveRange(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        public void Upsert(AllCounterAllocationHistories newEntity)
        {
            var existing = db.AllCounterAllocationHistories.FirstOrDefault(x => x.Id == newEntity.Id);
            if (existing == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existing, newEntity);
            }
        }
        public List<AllCounterAllocationHistories> GetWhere(Expression<Func<AllCounterAllocationHistories, bool>> whereClause)
        {
            return db.AllCounterAllocationHistories.Where(whereClause).ToList();
        }
        public List<AllCounterAllocationHistories> GetAll()
        {
            return db.AllCounterAllocationHistories.ToList();
        }
        
    }
}
