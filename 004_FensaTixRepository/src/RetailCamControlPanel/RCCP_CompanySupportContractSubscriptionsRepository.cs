/*
 * Reads and writes CompanySupportContractSubscriptions rows. Each call opens and disposes its own
 * EF Core context, so nothing stays tracked between calls. BulkUpdate is the only multi-row write:
 * it marks the whole list modified and saves it in a single call.
 */
using FensaTix.Database.RetailCamControlPanel;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository.RetailCamControlPanel
{
    public class RCCP_CompanySupportContractSubscriptionsRepository
    {
        public List<CompanySupportContractSubscriptions> GetAll()
        {
            using (RetailCamControlPanelContext db = new RetailCamControlPanelContext())
            {
                // Loads the whole table into memory.
                return db.CompanySupportContractSubscriptions.ToList();
            }
        }

        public List<CompanySupportContractSubscriptions> GetWhere(Expression<Func<CompanySupportContractSubscriptions, bool>> where)
        {
            using (RetailCamControlPanelContext db = new RetailCamControlPanelContext())
            {
                return db.CompanySupportContractSubscriptions.Where(where).ToList();
            }
        }

        public void Create(CompanySupportContractSubscriptions entity)
        {
            using (RetailCamControlPanelContext db = new RetailCamControlPanelContext())
            {
                db.CompanySupportContractSubscriptions.Add(entity);
                // SaveChanges writes any store-generated key back onto the caller's entity.
                db.SaveChanges();
            }
        }

        public CompanySupportContractSubscriptions CreateAndReturnEntity(CompanySupportContractSubscriptions entity)
        {
            // Returns the same instance, which Create has already saved.
            Create(entity);

            return entity;
        }

        public void Update(CompanySupportContractSubscriptions entity)
        {
            using (RetailCamControlPanelContext db = new RetailCamControlPanelContext())
            {
                // Every property is marked modified, so the whole row is overwritten from the
                // entity passed in.
                db.CompanySupportContractSubscriptions.Update(entity);
                db.SaveChanges();
            }
        }

        public void BulkUpdate(List<CompanySupportContractSubscriptions> entity)
        {
            using (RetailCamControlPanelContext db = new RetailCamControlPanelContext())
            {
                // UpdateRange marks every entity in the list Modified with all of its properties.
                // Every listed row is therefore written in full.
                db.CompanySupportContractSubscriptions.UpdateRange(entity);
                // BulkSaveChanges is an extension method, not a member of EF Core's DbContext. It
                // saves every entry that UpdateRange marked.
                db.BulkSaveChanges();
            }
        }

        public void Delete(CompanySupportContractSubscriptions entity)
        {
            using (RetailCamControlPanelContext db = new RetailCamControlPanelContext())
            {
                // Deletes by key. SaveChanges throws if no row matches.
                db.CompanySupportContractSubscriptions.Remove(entity);
                db.SaveChanges();
            }
        }
    }
}
