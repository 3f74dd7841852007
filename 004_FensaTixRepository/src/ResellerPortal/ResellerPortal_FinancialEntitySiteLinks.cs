/*
 * Each call opens its own ResellerPortalContext, reads FinancialEntitySiteLinks rows into a List
 * before the context is disposed, and returns that list, so nothing is kept between calls.
 */
using FensaTix.Database.ResellerPortal;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository.ResellerPortal
{
    public class ResellerPortal_FinancialEntitySiteLinks
    {
        public System.Collections.Generic.List<FinancialEntitySiteLinks> GetAll()
        {
            using (var db = new ResellerPortalContext())
            {
                return db.FinancialEntitySiteLinks.ToList();
            }
        }

        public System.Collections.Generic.List<FinancialEntitySiteLinks> GetWhere(Expression<Func<FinancialEntitySiteLinks, bool>> where)
        {
            using (var db = new ResellerPortalContext())
            {
                // The expression goes to the context's Where, so the query provider must be able
                // to translate it; ToList runs the query before disposal and gives an empty list,
                // not null, when nothing matches.
                return db.FinancialEntitySiteLinks.Where(where).ToList();
            }
        }
    }
}
