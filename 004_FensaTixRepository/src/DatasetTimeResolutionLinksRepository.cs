/*
 * Reads dataset time resolution link rows through a single context created in the constructor and
 * reused by every call. Entities returned by separate calls on one instance therefore come from
 * the same context.
 */
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
    public class DatasetTimeResolutionLinksRepository
    {
        private readonly RetailCamControlPanelContext db;

        public DatasetTimeResolutionLinksRepository()
        {
            this.db = new RetailCamControlPanelContext();
        }

        /// <summary>
        /// Loads the whole table into memory in one query.
        /// </summary>
        public List<DatasetTimeResolutionLinks> GetAll()
        {
            return this.db.DatasetTimeResolutionLinks.ToList();
        }

        public DatasetTimeResolutionLinks GetOneById(long id)
        {
            return this.db.DatasetTimeResolutionLinks.FirstOrDefault(metricDefinition => metricDefinition.Id == id);
        }

        public List<DatasetTimeResolutionLinks> GetWhere(System.Linq.Expressions.Expression<System.Func<DatasetTimeResolutionLinks, bool>> where)
        {
            return this.db.DatasetTimeResolutionLinks.Where(where).ToList();
        }


    }
}
