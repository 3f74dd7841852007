/*
 * Runs read-only queries over MetricDefinitions through a context held by each repository
 * instance. Each method filters inside the database query and loads the result into a list.
 * GetOneById returns the first match, or null when there is none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
    public class MetricDefinitionsRepository
    {
        private readonly RetailCamControlPanelContext db;

        public MetricDefinitionsRepository()
        {
            this.db = new RetailCamControlPanelContext();
        }

        public List<MetricDefinitions> GetAll()
        {
            return db.MetricDefinitions.ToList();
        }

        public List<MetricDefinitions> GetManyByCompanyId(long companyId)
        {
            return db.MetricDefinitions.Where(metricDefinition => metricDefinition.CompanyId == companyId).ToList();
        }

        public MetricDefinitions GetOneById(long id)
        {
            return db.MetricDefinitions.Where(metricDefinition => metricDefinition.Id == id).FirstOrDefault();
        }


        /// <summary>
        /// Returns the company's definitions whose MetricCode is one of the given codes. An empty
        /// array matches nothing and gives an empty list. For company 5 with codes A and B, only
        /// company 5 rows coded A or B come back.
        /// </summary>
        public List<MetricDefinitions> GetMany(long companyId, string[] metricCode)
        {
            return db.MetricDefinitions.Where(metricDefinition => metricDefinition.CompanyId == companyId && metricCode.Contains(metricDefinition.MetricCode)).ToList();
        }

        public List<MetricDefinitions> GetWhere(Expression<Func<MetricDefinitions, bool>> where)
        {
            return db.MetricDefinitions.Where(where).ToList();
        }
    }
}
