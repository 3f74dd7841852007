/*
 * Reads, adds and removes AreaGroupingConfigurations rows through one context the repository
 * instance keeps for its lifetime, with each write saved inside its own transaction. Reads select
 * by parent area or by a caller's expression.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
    public class AreaGroupingConfigurationsRepository
    {
        private readonly RetailCamControlPanelContext db;

        public AreaGroupingConfigurationsRepository()
        {
            this.db = new RetailCamControlPanelContext();
        }

        public List<AreaGroupingConfigurations> GetManyByParentAreaId(long parentAreaId)
        {
            // Gives an empty list when the parent area has no configurations.
            return db.AreaGroupingConfigurations.Where(c => c.ParentAreaId == parentAreaId).ToList();
        }

        public void Create(AreaGroupingConfigurations entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.AreaGroupingConfigurations.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        public List<AreaGroupingConfigurations> GetWhere(System.Linq.Expressions.Expression<Func<AreaGroupingConfigurations, bool>> where)
        {
            return db.AreaGroupingConfigurations.Where(where).ToList();
        }
        public void Delete(AreaGroupingConfigurations entity)
        {
            using var transaction = db.Database.BeginTransaction();
            // A row not tracked by this context is attached by its key and then marked Deleted, so
            // its key must identify a stored row for SaveChanges to succeed.
            db.AreaGroupingConfigurations.Remove(entity);
            db.SaveChanges();
            transaction.Commit();
        }
    }
}
