/*
 * Provides basic reads and writes for DashboardReportStorages rows. Each call opens its own
 * context and disposes it when done, so no entity stays tracked from one call to the next. Reads
 * call ToList while the context is still open, so the caller receives rows that are already
 * loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
    public class DashboardReportStorageRepository
    {
        public void Insert(DashboardReportStorages entity)
        {
            using (var context = new RetailCamControlPanelContext())
            {
                context.Add(entity);
                context.SaveChanges();
            }
        }

        public IEnumerable<DashboardReportStorages> GetAll()
        {
            using (var context = new RetailCamControlPanelContext())
            {
                return context.DashboardReportStorages.ToList();
            }
        }

        public IEnumerable<DashboardReportStorages> GetWhere(Func<DashboardReportStorages, bool> @where)
        {
            using (var context = new RetailCamControlPanelContext())
            {
                // Where with a Func runs on the rows as they are read, so the database returns
                // every row and the filter is applied in memory.
                return context.DashboardReportStorages.Where(@where).ToList();
            }
        }

        public DashboardReportStorages GetById(long id)
        {
            using (var context = new RetailCamControlPanelContext())
            {
                return context.DashboardReportStorages.FirstOrDefault(entity => entity.Id == id);
            }
        }

        public void Update(DashboardReportStorages entity)
        {
            using (var context = new RetailCamControlPanelContext())
            {
                // Update attaches the given entity and marks every property modified, so every
                // column is written rather than only the changed ones. An entity whose
                // store-generated key still has its default value is marked as added and inserted
                // instead.
                context.Update(entity);
                context.SaveChanges();
            }
        }

        public void Delete(long id)
        {
            using (var context = new RetailCamControlPanelContext())
            {
                // Find returns null when no row has this Id.
                var entityToDelete = context.DashboardReportStorages.Find(id);
                context.Remove(entityToDelete);
                context.SaveChanges();
            }
        }
    }
}
