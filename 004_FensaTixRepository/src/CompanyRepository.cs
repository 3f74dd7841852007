/*
 * Reads and writes Companies rows through one context kept for the repository's lifetime. Upsert
 * is the only public write. It matches an existing row by Id, skipping any row whose CompanyCode
 * is "DONTDELETE", and then calls the private Create or Update, each wrapped in its own
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Linq;
using FensaTix.Database.RetailCamControlPanel;
namespace FensaTix.Repository
{
    public class CompanyRepository
    {
        private readonly RetailCamControlPanelContext db;

        public CompanyRepository()
        {
            db = new RetailCamControlPanelContext();
        }
        private void Create(FensaTix.Database.RetailCamControlPanel.Companies entity)
        {
            using var trans = db.Database.BeginTransaction();
            db.Companies.Add(entity);
            db.SaveChanges();
            trans.Commit();
        }
        private void Update(FensaTix.Database.RetailCamControlPanel.Companies existingEntity, FensaTix.Database.RetailCamControlPanel.Companies newEntity)
        {
            using var trans = db.Database.BeginTransaction();
            // Copying Id from the tracked row keeps SetValues from changing the primary key. The
            // caller's object is modified as well.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            trans.Commit();
            db.SaveChanges();
        }
        public void Upsert(FensaTix.Database.RetailCamControlPanel.Companies newEntity)
        {
            // Because of the CompanyCode filter, a row coded "DONTDELETE" is never found here, so
            // Update never overwrites it and the call goes to Create instead.
            var existing = db.Companies.FirstOrDefault(x => x.Id == newEntity.Id && x.CompanyCode!= "DONTDELETE");
            if (existing == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existing, newEntity);
            }
        }
        public Companies GetOne(long companyId)
        {
            return db.Companies.Where(w => w.Id == companyId).FirstOrDefault();
        }
        public List<Companies> GetWhere(Expression<Func<Companies, bool>> whereClause)
        {
            return db.Companies.Where(whereClause).ToList();
        }
    }
}
