/*
 * Runs read-only queries over MetricThresholdConfigurations through a context held by each
 * repository instance. Each returns a loaded list: all rows, the rows of one metric definition,
 * the rows for a Type and TypeId pair, or the rows that match a caller's predicate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
    public class MetricThresholdConfigurationsRepository
    {
        private readonly RetailCamControlPanelContext db;

        public MetricThresholdConfigurationsRepository()
        {
            this.db = new RetailCamControlPanelContext();
        }

        public List<MetricThresholdConfigurations> GetAll()
        {
            return db.MetricThresholdConfigurations.ToList();
        }

        public List<MetricThresholdConfigurations> GetManyByMetricDefinitionId(long metricDefinitionId)
        {
            return db.MetricThresholdConfigurations.Where(c => c.MetricDefinitionId == metricDefinitionId).ToList();
        }

        /// <summary>
        /// A row is returned only when its Type equals type and its TypeId equals typeId. An empty
        /// list means that pair has no configuration.
        /// </summary>
        public List<MetricThresholdConfigurations> GetMany(int type, string typeId)
        {
            return db.MetricThresholdConfigurations.Where(c => c.Type == type && c.TypeId == typeId).ToList();
        }

        public List<MetricThresholdConfigurations> GetWhere(Expression<Func<MetricThresholdConfigurations, bool>> where)
        {
            return db.MetricThresholdConfigurations.Where(where).ToList();
        }
    }
}
