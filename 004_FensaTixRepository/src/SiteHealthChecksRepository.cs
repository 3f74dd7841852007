/*
 * Stores SiteHealthChecks rows with Entity Framework. Create, GetAll, GetWhere and the
 * two-argument Update share the context that the instance holds. The one-argument Update and the
 * bulk delete each open a short-lived context of their own, so the entities they touch are not
 * tracked by the shared context, and the shared context's tracked entities are not seen by them.
 */
using FensaTix.Database.RetailCamControlPanel;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class SiteHealthChecksRepository
    {
        private readonly RetailCamControlPanelContext db;
        public SiteHealthChecksRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        public void Create(SiteHealthChecks entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.SiteHealthChecks.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        public SiteHealthChecks CreateAndReturnEntity(SiteHealthChecks entity)
        {
            Create(entity);
            // Returns the same instance that was added, carrying any values EF wrote back during
            // SaveChanges.
            return entity;
        }
        public void Update(SiteHealthChecks existingEntity,
                   SiteHealthChecks newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // The Id is made equal to the tracked row's Id so that copying values never changes a
            // tracked key.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }

        public void Update(SiteHealthChecks newEntity)
        {
            using (RetailCamControlPanelContext retailCamControlPanelContext = new RetailCamControlPanelContext())
            {
                // Update marks the detached entity as modified as a whole, so every column is
                // written and the row is matched by its key.
                retailCamControlPanelContext.SiteHealthChecks.Update(newEntity);
                retailCamControlPanelContext.SaveChanges();
            }
        }

        public void DeleteSiteHealthChecksBulk(List<SiteHealthChecks> model)
        {
            using (RetailCamControlPanelContext retailCamControlPanelContext = new RetailCamControlPanelContext())
            {
                // The given entities are attached to the fresh context as deleted, so only their
                // keys need to be set; an empty list saves nothing.
                retailCamControlPanelContext.SiteHealthChecks.RemoveRange(model);
                retailCamControlPanelContext.SaveChanges();
            }
        }

        public List<SiteHealthChecks> GetAll()
        {
            return db.SiteHealthChecks.ToList();
        }

        public List<SiteHealthChecks> GetWhere(Expression<Func<SiteHealthChecks, bool>> whereClause)
        {
            return db.SiteHealthChecks.Where(whereClause).ToList();
        }
    }
}
