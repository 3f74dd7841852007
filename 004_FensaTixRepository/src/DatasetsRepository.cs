/*
 * Queries dataset rows through one context per repository instance. A lookup by Id returns null
 * when the row is missing, and a filtered read returns a list that may be empty.
 */
using FensaTix.Database.RetailCamControlPanel;
using System.Collections.Generic;
using System.Linq;

namespace FensaTix.Repository
{
    public class DatasetsRepository
    {
        private readonly RetailCamControlPanelContext db;

        public DatasetsRepository()
        {
            this.db = new RetailCamControlPanelContext();
        }

        public List<Datasets> GetAll()
        {
            return this.db.Datasets.ToList();
        }

        public Datasets GetOneById(long id)
        {
            return this.db.Datasets.FirstOrDefault(metricDefinition => metricDefinition.Id == id);
        }

        /// <summary>
        /// Callers pass the filter as an expression so that it runs in the store query.
        /// </summary>
        public List<Datasets> GetWhere(System.Linq.Expressions.Expression<System.Func<Datasets, bool>> where)
        {
            return this.db.Datasets.Where(where).ToList();
        }


    }
}
