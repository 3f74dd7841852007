/*
 * Reads dataset enum rows through a context the repository opens in its constructor and keeps for
 * its lifetime. Every method queries that one context and returns loaded results rather than open
 * queries.
 */
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
    public class DatasetEnumsRepository
    {
        private readonly RetailCamControlPanelContext db;

        public DatasetEnumsRepository()
        {
            this.db = new RetailCamControlPanelContext();
        }

        public List<DatasetEnums> GetAll()
        {
            return this.db.DatasetEnums.ToList();
        }

        /// <summary>
        /// Returns null when no row has the given Id.
        /// </summary>
        public DatasetEnums GetOneById(long id)
        {
            return this.db.DatasetEnums.FirstOrDefault(metricDefinition => metricDefinition.Id == id);
        }

        public List<DatasetEnums> GetWhere(System.Linq.Expressions.Expression<System.Func<DatasetEnums, bool>> where)
        {
            return this.db.DatasetEnums.Where(where).ToList();
        }


    }
}
