using System;

namespace FensaTix.Database.ResellerPortal
{
    /// <summary>
    /// Links a financial entity to one of its company's sites (branches).
    /// </summary>
    public class FinancialEntitySiteLinks
    {
        public long Id { get; set; }
        public long FinancialEntityId { get; set; }
        public long BranchId { get; set; }
        public DateTime UpdatedDateTime { get; set; }
    }
}
