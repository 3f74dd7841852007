/*
 * Looks up dataset metric link rows through a context made once per repository instance. The
 * queries run against it straight away, return loaded entities and write nothing.
 */
using FensaTix.Database.RetailCamControlPanel;
using System.Collections.Generic;
using System.Linq;

namespace FensaTix.Repository
{
    public class DatasetMetricLinksRepository
    {
        private readonly RetailCamControlPanelContext db;

        public DatasetMetricLinksRepository()
        {
            this.db = new RetailCamControlPanelContext();
        }

        public List<DatasetMetricLinks> GetAll()
        {
            return this.db.DatasetMetricLinks.ToList();
        }

        /// <summary>
        /// Takes the first row whose Id matches, or null if none does.
        /// </summary>
        public DatasetMetricLinks GetOneById(long id)
        {
            return this.db.DatasetMetricLinks.FirstOrDefault(metricDefinition => metricDefinition.Id == id);
        }

        public List<DatasetMetricLinks> GetWhere(System.Linq.Expressions.Expression<System.Func<DatasetMetricLinks, bool>> where)
        {
            return this.db.DatasetMetricLinks.Where(where).ToList();
        }


    }
}
