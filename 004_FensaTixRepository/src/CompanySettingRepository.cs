/*
 * Manages one CompanySettings row per company through a context held for the repository's
 * lifetime. Upsert creates or overwrites a row by CompanyId, while the public single-argument
 * Update requires the row to exist already. Both reach the private two-argument Update, which
 * copies the new values onto the tracked row inside a transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
    public class CompanySettingRepository
    {
        private readonly RetailCamControlPanelContext db;

        public CompanySettingRepository()
        {
            db = new RetailCamControlPanelContext();
        }


        private void Create(CompanySettings entity)
        {
            using var trans = db.Database.BeginTransaction();
            db.CompanySettings.Add(entity);
            db.SaveChanges();
            trans.Commit();
        }
        private void Update(CompanySettings existingEntity, CompanySettings newEntity)
        {
            using var trans = db.Database.BeginTransaction();
            // CompanyId is taken from the tracked row so SetValues never alters the key. This also
            // changes the caller's object.
            newEntity.CompanyId = existingEntity.CompanyId;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            trans.Commit();
            db.SaveChanges();
        }
        public void Upsert(CompanySettings newEntity)
        {
            var existing = db.CompanySettings.FirstOrDefault(x => x.CompanyId == newEntity.CompanyId);
            if (existing == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existing, newEntity);
            }
        }
        public void Update(CompanySettings entity)
        {
            var modem = db.CompanySettings.FirstOrDefault(x => x.CompanyId == entity.CompanyId);
            // Unlike Upsert, a missing row is an error here: a plain Exception is thrown and
            // nothing is saved.
            if (modem == null) throw new Exception("CompanySettings entity not found");
            Update(modem, entity);
        }
        public CompanySettings GetOne(long companyId)
        {
            return db.CompanySettings.Where(w => w.CompanyId == companyId).FirstOrDefault();
        }
        public List<CompanySettings> GetWhere(Expression<Func<CompanySettings, bool>> whereClause)
        {
            return db.CompanySettings.Where(whereClause).ToList();
        }
        /// <summary>
        /// Returns every row, and each one stays tracked by the shared context.
        /// </summary>
        public List<CompanySettings> GetAll()
        {
            return db.CompanySettings.ToList();
        }
    }
}
