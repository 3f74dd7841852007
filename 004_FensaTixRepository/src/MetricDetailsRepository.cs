/*
 * Gives read-only access to MetricDetails through a context held by each repository instance: the
 * whole table, one row by Id (null when absent), or the rows that match a caller's predicate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
    public class MetricDetailsRepository
    {
        private readonly RetailCamControlPanelContext db;

        public MetricDetailsRepository()
        {
            this.db = new RetailCamControlPanelContext();
        }

        public List<MetricDetails> GetAll()
        {
            return db.MetricDetails.ToList();
        }

        public MetricDetails GetOneById(long id)
        {
            return db.MetricDetails.Where(metricDefinition => metricDefinition.Id == id).FirstOrDefault();
        }

        /// <summary>
        /// The predicate is an expression tree, so it is translated into the database query rather
        /// than run in memory.
        /// </summary>
        public List<MetricDetails> GetWhere(Expression<Func<MetricDetails, bool>> where)
        {
            return db.MetricDetails.Where(where).ToList();
        }
    }
}
