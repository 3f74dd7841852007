/*
 * Reads and writes AllServerSiteGroups rows through one RetailCamControlPanelContext that is
 * created per repository instance and kept for its lifetime. Rows queried here stay tracked, which
 * is what lets the private Update change a row by copying values onto it. Create, CreateRange and
 * DeleteRange each save inside their own transaction. Upsert and BulkUpdate find the stored row by
 * Id first and then insert or overwrite. Reads return loaded lists filtered by company, by a
 * caller's expression, or not at all.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FensaTix.Repository
{
    public class AllServerSiteGroupRepository
    {
        /// <summary>
        /// Shared by every method, so an entity found in one call is still tracked in the next call
        /// on the same instance.
        /// </summary>
        private readonly RetailCamControlPanelContext db;

        public AllServerSiteGroupRepository()
        {
            this.db = new RetailCamControlPanelContext();

        }
        private void Update(AllServerSiteGroups existingEntity, AllServerSiteGroups newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // Aligns the key with the tracked row so that the value copy never tries to alter its
            // primary key.
            newEntity.Id = existingEntity.Id;
            // Only the tracked row's scalar properties that differ from newEntity are marked
            // modified and written. Related entities on newEntity are ignored.
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }
        public void Create(AllServerSiteGroups entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.AllServerSiteGroups.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        public void CreateRange(List<AllServerSiteGroups> entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.AllServerSiteGroups.AddRange(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        public void BulkUpdate(List<AllServerSiteGroups> entityList)
        {
            foreach (AllServerSiteGroups entity in entityList)
            {
                // Each entity costs one lookup query. Entities whose Id has no stored row are left
                // out, so this never inserts.
                AllServerSiteGroups existingEntity = db.AllServerSiteGroups.FirstOrDefault(x => entity.Id == x.Id);
                if (existingEntity == null)
                {
                    continue;
                }
                Update(existingEntity, entity);
            }
        }
        public void DeleteRange(List<AllServerSiteGroups> entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.AllServerSiteGroups.RemoveRange(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        public void Upsert(AllServerSiteGroups newEntity)
        {
            // No match means insert through Create. A match means an overwrite of every scalar
            // value through Update.
            var existingEntity = db.AllServerSiteGroups.FirstOrDefault(x => x.Id == newEntity.Id);
            if (existingEntity == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }

        }
        public List<AllServerSiteGroups> GetManyByCompanyId(long companyId)
        {
            // Returns an empty list, not null, when the company has no groups.
            return db.AllServerSiteGroups.Where(x => x.CompanyId == companyId).ToList();
        }
        public List<AllServerSiteGroups> GetWhere(System.Linq.Expressions.Expression<Func<AllServerSiteGroups, bool>> whereClause)
        {
            return db.AllServerSiteGroups.Where(whereClause).ToList();
        }
        public List<AllServerSiteGroups> GetAll()
        {
            return db.AllServerSiteGroups.ToList();
        }
    }
}
