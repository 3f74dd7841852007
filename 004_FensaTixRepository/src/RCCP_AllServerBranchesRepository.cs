/*
 * Reads and writes AllServerBranches rows through a RetailCamControlPanelContext owned by the
 * instance, so rows loaded by one call stay tracked for later ones. Create, CreateRange and
 * DeleteRange wrap a single SaveChanges in a transaction. If that transaction is disposed without
 * a commit, for example when SaveChanges throws, it rolls back. Upsert and BulkUpdate match
 * incoming entities to stored rows by Id and send each match to the private Update.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class RCCP_AllServerBranchesRepository
    {
        private readonly RetailCamControlPanelContext db;
        public RCCP_AllServerBranchesRepository() 
        {
            db = new RetailCamControlPanelContext();
        }
        private void Update(AllServerBranches existingEntity, AllServerBranches newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            newEntity.Id = existingEntity.Id;
            // SetValues copies the incoming values onto the tracked entity. Only properties whose
            // values differ are marked modified, so an entity with no changes saves no rows.
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            var checkAffectedRows = db.SaveChanges();
        }
        public void Create(AllServerBranches entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.AllServerBranches.Add(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }
                
        public void CreateRange(List<AllServerBranches> entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.AllServerBranches.AddRange(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }
        public void BulkUpdate(List<AllServerBranches> entityList)
        {
            
            foreach (var entity in entityList)
            {
                var existingEntity = db.AllServerBranches.FirstOrDefault(x => entity.Id == x.Id);
                if (existingEntity == null)
                {
                    continue;
                }
                Update(existingEntity, entity);
            }
        }
                
        public void DeleteRange(List<AllServerBranches> entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.AllServerBranches.RemoveRange(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        public void Upsert(AllServerBranches newEntity)
        {
            // An entity whose Id matches no stored row is inserted as it was given, with its Id
            // left as the caller set it.
            var existing = db.AllServerBranches.FirstOrDefault(x => x.Id == newEntity.Id);
            if (existing == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existing, newEntity);
            }
        }
        public List<AllServerBranches> GetWhere(Expression<Func<AllServerBranches, bool>> whereClause)
        {
            // The predicate is an expression tree, so the provider turns it into SQL and the
            // filtering happens in the database. ToList runs the query at once.
            return db.AllServerBranches.Where(whereClause).ToList();
        }
        public List<AllServerBranches> GetAll()
        {
            return db.AllServerBranches.ToList();
        }
        
    }
}
