/*
 * Performs single-row reads and writes on CompanyCredits. Each call opens and disposes its own EF
 * Core context, so nothing stays tracked between calls and callers pass detached entities back in.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository.RetailCamControlPanel
{
    public class RCCP_CompanyCreditsRepository
    {
        public List<CompanyCredits> GetAll()
        {
            using (RetailCamControlPanelContext db = new RetailCamControlPanelContext())
            {
                return db.CompanyCredits.ToList();
            }
        }

        public List<CompanyCredits> GetWhere(Expression<Func<CompanyCredits, bool>> where)
        {
            using (RetailCamControlPanelContext db = new RetailCamControlPanelContext())
            {
                return db.CompanyCredits.Where(where).ToList();
            }
        }

        public void Create(CompanyCredits entity)
        {
            using (RetailCamControlPanelContext db = new RetailCamControlPanelContext())
            {
                db.CompanyCredits.Add(entity);
                db.SaveChanges();
            }
        }

        public CompanyCredits CreateAndReturnEntity(CompanyCredits entity)
        {
            // Returns the same instance after Create, which by then carries any store-generated
            // values such as the key.
            Create(entity);

            return entity;
        }

        public void Update(CompanyCredits newEntity)
        {
            using (RetailCamControlPanelContext db = new RetailCamControlPanelContext())
            {
                // Update attaches the detached entity and marks all of its properties modified.
                // Every column is therefore written from newEntity, including any the caller left
                // at defaults.
                db.CompanyCredits.Update(newEntity);
                db.SaveChanges();
            }
        }

        public void Delete(CompanyCredits entity)
        {
            using (RetailCamControlPanelContext db = new RetailCamControlPanelContext())
            {
                // Deletes by key. SaveChanges throws if no row matches.
                db.CompanyCredits.Remove(entity);
                db.SaveChanges();
            }
        }
    }
}
