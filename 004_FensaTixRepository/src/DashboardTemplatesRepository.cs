/*
 * Reads and writes DashboardTemplates rows, and most public methods open a context that is
 * disposed when the call returns. GetAll can null out the Dashboard column for every result.
 * GetWhere applies its predicate to that projected list in memory. Upsert looks up by Id and then
 * creates or updates within that same context, so its Create and Update receive the context as an
 * argument. CreateAndReturnId passes Create a context it makes itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
    public class DashboardTemplatesRepository
    {
        public void Insert(DashboardTemplates entity)
        {
            using (var context = new RetailCamControlPanelContext())
            {
                context.Add(entity);
                context.SaveChanges();
            }
        }

        public IEnumerable<DashboardTemplates> GetAll(bool includeDashboardColumn = true)
        {
            using (var context = new RetailCamControlPanelContext())
            {
                // Projection into new DashboardTemplates objects leaves them untracked. Properties
                // missing from this initializer come back with default values, and Dashboard is
                // null when includeDashboardColumn is false.
                var dashboardInstances = context.DashboardTemplates.Select(instance => new DashboardTemplates
                {
                    Id = instance.Id,
                    Dashboard = includeDashboardColumn ? instance.Dashboard : null,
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
                // Materialized here because the context is disposed as soon as the using block
                // exits.
                return dashboardInstances.ToList();
            }

        }

        public IEnumerable<DashboardTemplates> GetWhere(Func<DashboardTemplates, bool> @where, bool includeDashboardColumn = true)
        {
            // Every template row is loaded through GetAll before the Func filters it in memory;
            // the sequence returned is evaluated lazily over that list.
            return this.GetAll(includeDashboardColumn).Where(@where);
        }

        public DashboardTemplates GetById(long id)
        {
            using (var context = new RetailCamControlPanelContext())
            {
                // Gives null for an unknown Id; the returned entity is detached once the context
                // is disposed.
                return context.DashboardTemplates.FirstOrDefault(entity => entity.Id == id);
            }
        }

        private void Update(DashboardTemplates existingEntity, DashboardTemplates newEntity, RetailCamControlPanelContext dbContext)
        {
            // The Ids are equal here, since Upsert matched on Id. Setting it anyway keeps
            // SetValues from writing a different key onto the tracked row.
            newEntity.Id = existingEntity.Id;
            dbContext.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            dbContext.SaveChanges();
        }

        /// <summary>
        /// Reuses the caller's context, so in Upsert the insert follows the lookup on one
        /// connection scope.
        /// </summary>
        public void Create(DashboardTemplates entity, RetailCamControlPanelContext dbContext)
        {
            dbContext.DashboardTemplates.Add(entity);
            dbContext.SaveChanges();
        }

        public long CreateAndReturnId(DashboardTemplates entity)
        {
            RetailCamControlPanelContext dbContext = new RetailCamControlPanelContext();
            Create(entity, dbContext);
            // The key is readable only after SaveChanges has written any generated value back onto
            // the entity.
            return entity.Id;
        }

        public void Upsert(DashboardTemplates newEntity)
        {
            using (var context = new RetailCamControlPanelContext())
            {
                // existingEntity comes from this context and stays tracked, so Update can copy the
                // new values onto it directly.
                var existingEntity = context.DashboardTemplates.FirstOrDefault(x => newEntity.Id == x.Id);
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
                // Find consults tracked entities before querying the database, and yields null
                // when the Id is unknown.
                var entityToDelete = context.DashboardTemplates.Find(id);
                context.Remove(entityToDelete);
                context.SaveChanges();
            }
        }
    }
}
