/*
 * Reads and writes AllServerAreas rows through one RetailCamControlPanelContext that each
 * repository instance creates and keeps. Every call on the same instance shares that context's
 * change tracking. Each write wraps its change in a database transaction. Upsert and BulkUpdate
 * look a row up by Id, then hand off to Create or to the private Update, which copies the incoming
 * values onto the tracked row. Queries return fully loaded lists.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FensaTix.Repository
{
    public class AllServerAreaRepository
    {
        /// <summary>
        /// Rows loaded through this context stay tracked by it, so Update can change a row just by
        /// copying values onto the instance found earlier.
        /// </summary>
        private readonly RetailCamControlPanelContext db;

        public AllServerAreaRepository()
        {
            this.db = new RetailCamControlPanelContext();

        }
        private void Update(AllServerAreas existingEntity, AllServerAreas newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // Callers find existingEntity by this same Id, so this normally changes nothing. It
            // keeps SetValues from writing a different key onto the tracked row.
            newEntity.Id = existingEntity.Id;
            // SetValues copies every scalar property of newEntity onto the tracked row and marks
            // as modified only those whose values differ. Navigation properties are not copied.
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }
        public void Create(AllServerAreas entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.AllServerAreas.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        public void CreateRange(List<AllServerAreas> entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.AllServerAreas.AddRange(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        public void BulkUpdate(List<AllServerAreas> entityList)
        {
            foreach (AllServerAreas entity in entityList)
            {
                // This runs one query per item, so a list of 50 issues 50 lookups. Unlike Upsert,
                // an Id with no matching row is skipped rather than inserted.
                AllServerAreas existingEntity = db.AllServerAreas.FirstOrDefault(x => entity.Id == x.Id);
                if (existingEntity == null)
                {
                    continue;
                }
                Update(existingEntity, entity);
            }
        }
        public void DeleteRange(List<AllServerAreas> entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.AllServerAreas.RemoveRange(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        public void Upsert(AllServerAreas newEntity)
        {
            // A null result sends the entity to Create, so an unmatched Id becomes an insert.
            var existingEntity = db.AllServerAreas.FirstOrDefault(x => x.Id == newEntity.Id);
            if (existingEntity == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }

        }
        /// <summary>
        /// The expression is translated to SQL by the provider, so it may use only members the
        /// provider can translate.
        /// </summary>
        public List<AllServerAreas> GetWhere(System.Linq.Expressions.Expression<Func<AllServerAreas, bool>> whereClause)
        {
            return db.AllServerAreas.Where(whereClause).ToList();
        }
        public List<AllServerAreas> GetAll()
        {
            return db.AllServerAreas.ToList();
        }
    }
}
