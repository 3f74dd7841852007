/*
 * Performs single-row reads and writes on CompanyPaymentTransactions. Each call opens and disposes
 * a fresh EF Core context. Returned entities are therefore detached, and Update and Delete find
 * their rows only through the entity's key.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository.RetailCamControlPanel
{
    public class RCCP_CompanyPaymentTransactionsRepository
    {
        public List<CompanyPaymentTransactions> GetAll()
        {
            using (RetailCamControlPanelContext db = new RetailCamControlPanelContext())
            {
                // Loads every row into memory.
                return db.CompanyPaymentTransactions.ToList();
            }
        }

        public List<CompanyPaymentTransactions> GetWhere(Expression<Func<CompanyPaymentTransactions, bool>> where)
        {
            using (RetailCamControlPanelContext db = new RetailCamControlPanelContext())
            {
                return db.CompanyPaymentTransactions.Where(where).ToList();
            }
        }

        public void Create(CompanyPaymentTransactions entity)
        {
            using (RetailCamControlPanelContext db = new RetailCamControlPanelContext())
            {
                db.CompanyPaymentTransactions.Add(entity);
                // SaveChanges writes any store-generated key back onto the caller's entity.
                db.SaveChanges();
            }
        }

        public CompanyPaymentTransactions CreateAndReturnEntity(CompanyPaymentTransactions entity)
        {
            // Returns the argument itself once Create has saved it.
            Create(entity);

            return entity;
        }

        public void Update(CompanyPaymentTransactions newEntity)
        {
            using (RetailCamControlPanelContext db = new RetailCamControlPanelContext())
            {
                // Update marks every property modified, so all columns are written from newEntity,
                // not only the ones that changed.
                db.CompanyPaymentTransactions.Update(newEntity);
                db.SaveChanges();
            }
        }

        public void Delete(CompanyPaymentTransactions entity)
        {
            using (RetailCamControlPanelContext db = new RetailCamControlPanelContext())
            {
                // Deletes by key. SaveChanges throws if no row matches.
                db.CompanyPaymentTransactions.Remove(entity);
                db.SaveChanges();
            }
        }
    }
}
