/*
 * Reads and writes DashboardInstances rows. Most public methods open their own context in a using
 * block and dispose it when the call ends. GetAll projects each row into a fresh
 * DashboardInstances and can null out Dashboard, and GetWhere filters that projected list in
 * memory. Upsert shares one context between its lookup and the Create or Update it picks, which is
 * why those two methods take the context as a parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
    public class DashboardInstancesRepository
    {
        public void Insert(DashboardInstances entity)
        {
            using (var context = new RetailCamControlPanelContext())
            {
                context.Add(entity);
                context.SaveChanges();
            }
        }

        public IEnumerable<DashboardInstances> GetAll(bool includeDashboardColumn = true)
        {
            using (var context = new RetailCamControlPanelContext())
            {
                // Projected objects are built with new, so the context does not track them. Any
                // property left out of this initializer keeps its default value, so a column added
                // to the entity must also be added here or GetAll returns it empty. With
                // includeDashboardColumn false, Dashboard is set to null on every result.
                var dashboardInstances = context.DashboardInstances.Select(instance => new DashboardInstances
                {
                    Id = instance.Id,
                    Dashboard = includeDashboardColumn ? instance.Dashboard : null,
                    TemplateId = instance.TemplateId,
                    Caption = instance.Caption,
                    CompanyId = instance.CompanyId,
                    DashboardGuid = instance.DashboardGuid,
                    Template = instance.Template,
                    StorageType = instance.StorageType,
                    ServerGuid = instance.ServerGuid,
                    Version = instance.Version,
                    IsPublish = instance.IsPublish,
                    ReportType = instance.ReportType,
                    IsEdited = instance.IsEdited,
                    Parameters = instance.Parameters
                });
                // ToList runs the query before the using block disposes the context; an
                // unmaterialized query would fail when the caller enumerated it.
                return dashboardInstances.ToList();
            }

        }

        public IEnumerable<DashboardInstances> GetWhere(Func<DashboardInstances, bool> @where, bool includeDashboardColumn = true)
        {
            // The predicate is a Func rather than an expression, so GetAll loads every row and the
            // filter then runs in memory. The result is a lazy sequence over that list.
            return this.GetAll(includeDashboardColumn).Where(@where);
        }

        public DashboardInstances GetById(long id)
        {
            using (var context = new RetailCamControlPanelContext())
            {
                // Returns null when no row matches, and the context is already disposed when the
                // caller receives the entity.
                return context.DashboardInstances.FirstOrDefault(entity => entity.Id == id);
            }
        }

        private void Update(DashboardInstances existingEntity, DashboardInstances newEntity, RetailCamControlPanelContext dbContext)
        {
            // Upsert found existingEntity by this same Id, so the assignment keeps the key
            // unchanged while SetValues copies every scalar property onto the tracked row.
            newEntity.Id = existingEntity.Id;
            dbContext.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            dbContext.SaveChanges();
        }

        /// <summary>
        /// Takes the caller's context so that the insert can run in the same context that Upsert
        /// used for its lookup.
        /// </summary>
        public void Create(DashboardInstances entity, RetailCamControlPanelContext dbContext)
        {
            dbContext.DashboardInstances.Add(entity);
            dbContext.SaveChanges();
        }

        public long CreateAndReturnId(DashboardInstances entity)
        {
            RetailCamControlPanelContext dbContext = new RetailCamControlPanelContext();
            Create(entity, dbContext);
            // SaveChanges has written any store-generated key onto entity, so Id is the new row's
            // key.
            return entity.Id;
        }

        public void Upsert(DashboardInstances newEntity)
        {
            using (var context = new RetailCamControlPanelContext())
            {
                // The lookup and the insert or update all use this one context, so existingEntity
                // is still tracked when Update copies values onto it.
                var existingEntity = context.DashboardInstances.FirstOrDefault(x => newEntity.Id == x.Id);
                if (null == existingEntity)
                {
                    this.Create(newEntity, context);
                }
                else
                {
                    this.Update(existingEntity, newEntity, context);
                }
            }
        }

        public void Delete(long id)
        {
            using (var context = new RetailCamControlPanelContext())
            {
                // Find first checks the entities this context already tracks and then queries the
                // database; it returns null when no row has this Id.
                var entityToDelete = context.DashboardInstances.Find(id);
                context.Remove(entityToDelete);
                context.SaveChanges();
            }
        }

    }
}
