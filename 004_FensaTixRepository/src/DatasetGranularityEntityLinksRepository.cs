/*
 * Reads dataset granularity entity link rows through one context that the constructor creates and
 * all three queries share. Each query runs at once and returns loaded objects.
 */
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
    public class DatasetGranularityEntityLinksRepository
    {
        private readonly RetailCamControlPanelContext db;

        public DatasetGranularityEntityLinksRepository()
        {
            this.db = new RetailCamControlPanelContext();
        }

        public List<DatasetGranularityEntityLinks> GetAll()
        {
            return this.db.DatasetGranularityEntityLinks.ToList();
        }

        public DatasetGranularityEntityLinks GetOneById(long id)
        {
            return this.db.DatasetGranularityEntityLinks.FirstOrDefault(metricDefinition => metricDefinition.Id == id);
        }

        /// <summary>
        /// The predicate runs as part of the store query. No match yields an empty list rather than
        /// null.
        /// </summary>
        public List<DatasetGranularityEntityLinks> GetWhere(System.Linq.Expressions.Expression<System.Func<DatasetGranularityEntityLinks, bool>> where)
        {
            return this.db.DatasetGranularityEntityLinks.Where(where).ToList();
        }


    }
}
