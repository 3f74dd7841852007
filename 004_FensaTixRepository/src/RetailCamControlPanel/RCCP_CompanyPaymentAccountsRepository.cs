/*
 * Performs single-row reads and writes on CompanyPaymentAccounts. Each call opens and disposes its
 * own EF Core context, so entities passed to Update and Delete are detached and are matched to
 * rows by their key.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository.RetailCamControlPanel
{
    public class RCCP_CompanyPaymentAccountsRepository
    {
        public List<CompanyPaymentAccounts> GetAll()
        {
            using (RetailCamControlPanelContext db = new RetailCamControlPanelContext())
            {
                return db.CompanyPaymentAccounts.ToList();
            }
        }

        public List<CompanyPaymentAccounts> GetWhere(Expression<Func<CompanyPaymentAccounts, bool>> where)
        {
            using (RetailCamControlPanelContext db = new RetailCamControlPanelContext())
            {
                return db.CompanyPaymentAccounts.Where(where).ToList();
            }
        }

        public void Create(CompanyPaymentAccounts entity)
        {
            using (RetailCamControlPanelContext db = new RetailCamControlPanelContext())
            {
                db.CompanyPaymentAccounts.Add(entity);
                // SaveChanges writes any store-generated key back onto the caller's entity.
                db.SaveChanges();
            }
        }

        public CompanyPaymentAccounts CreateAndReturnEntity(CompanyPaymentAccounts entity)
        {
            // The returned reference is the argument itself, now carrying any generated values.
            Create(entity);

            return entity;
        }

        public void Update(CompanyPaymentAccounts newEntity)
        {
            using (RetailCamControlPanelContext db = new RetailCamControlPanelContext())
            {
                // Update marks every property modified, so the whole row is overwritten from
                // newEntity. A property the caller left unset is written as its default.
                db.CompanyPaymentAccounts.Update(newEntity);
                db.SaveChanges();
            }
        }

        public void Delete(CompanyPaymentAccounts entity)
        {
            using (RetailCamControlPanelContext db = new RetailCamControlPanelContext())
            {
                // Deletes by key. SaveChanges throws if no row matches.
                db.CompanyPaymentAccounts.Remove(entity);
                db.SaveChanges();
            }
        }
    }
}
