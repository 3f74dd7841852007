/*
 * Persists per-company counter settings through one context that the repository creates and keeps
 * for its whole life, so rows read by GetWhere or Upsert stay tracked across later calls. Upsert
 * looks the row up by CompanyId, then calls Create when none exists and Update otherwise. Each
 * write runs SaveChanges inside its own transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Linq;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
    public class CompanyCounterSettingsRepository
    {
        private readonly RetailCamControlPanelContext db;
        public CompanyCounterSettingsRepository()
        {
            db = new RetailCamControlPanelContext();
        }
        public void Create(CompanyCounterSettings entity)
        {
            using var trans = db.Database.BeginTransaction();
            db.CompanyCounterSettings.Add(entity);
            db.SaveChanges();
            trans.Commit();
        }
        public void Update(CompanyCounterSettings existingEntity, CompanyCounterSettings newEntity)
        {
            using var trans = db.Database.BeginTransaction();
            // The key is copied from the tracked row so that SetValues, which copies every scalar
            // property including the key, leaves CompanyId unchanged. This also rewrites the
            // caller's object.
            newEntity.CompanyId = existingEntity.CompanyId;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
            trans.Commit();
        }
        public List<CompanyCounterSettings> GetWhere(Expression<Func<CompanyCounterSettings, bool>> where)
        {
            return db.CompanyCounterSettings.Where(where).ToList();
        }
        public void Upsert(CompanyCounterSettings newEntity)
        {
            var existing = db.CompanyCounterSettings.FirstOrDefault(x => x.CompanyId == newEntity.CompanyId);
            if (existing==null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existing, newEntity);
            }
        }
    }
}
