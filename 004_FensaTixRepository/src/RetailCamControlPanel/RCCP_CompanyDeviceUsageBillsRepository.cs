/*
 * Reads, inserts and deletes CompanyDeviceUsageBills rows. Each call opens and disposes its own EF
 * Core context, so returned entities are detached, and Delete works from the entity's key alone.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository.RetailCamControlPanel
{
    public class RCCP_CompanyDeviceUsageBillsRepository
    {
        public List<CompanyDeviceUsageBills> GetAll()
        {
            using (RetailCamControlPanelContext db = new RetailCamControlPanelContext())
            {
                // Loads the whole table into memory.
                return db.CompanyDeviceUsageBills.ToList();
            }
        }

        public List<CompanyDeviceUsageBills> GetWhere(Expression<Func<CompanyDeviceUsageBills, bool>> where)
        {
            using (RetailCamControlPanelContext db = new RetailCamControlPanelContext())
            {
                return db.CompanyDeviceUsageBills.Where(where).ToList();
            }
        }

        public void Create(CompanyDeviceUsageBills entity)
        {
            using (RetailCamControlPanelContext db = new RetailCamControlPanelContext())
            {
                db.CompanyDeviceUsageBills.Add(entity);
                // SaveChanges writes any store-generated key back onto the caller's entity.
                db.SaveChanges();
            }
        }

        public void Delete(CompanyDeviceUsageBills entity)
        {
            using (RetailCamControlPanelContext db = new RetailCamControlPanelContext())
            {
                // Remove attaches the detached entity and marks it Deleted. SaveChanges throws if
                // no row has its key.
                db.CompanyDeviceUsageBills.Remove(entity);
                db.SaveChanges();
            }
        }
    }
}
