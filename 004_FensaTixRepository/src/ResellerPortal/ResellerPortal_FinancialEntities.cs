/*
 * Gives read-only access to FinancialEntities. Each method opens its own ResellerPortalContext and
 * materializes results with ToList before the context is disposed, so callers get detached
 * entities, and the GetWhere predicate becomes part of the database query.
 */
using FensaTix.Database.ResellerPortal;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository.ResellerPortal
{
    public class ResellerPortal_FinancialEntities
    {
        public List<FinancialEntities> GetAll()
        {
            using (var db = new ResellerPortalContext())
            {
                return db.FinancialEntities.ToList();
            }
        }

        public List<FinancialEntities> GetWhere(Expression<System.Func<FinancialEntities, bool>> @where)
        {
            using (var db = new ResellerPortalContext())
            {
                return db.FinancialEntities.Where(@where).ToList();
            }
        }
    }
}
