/*
 * A financial entity row under a company id, with a server guid, a display name, a parent flag,
 * FeId, a branch id and its last update time.
 */
using System;

namespace FensaTix.Database.ResellerPortal
{
    public class FinancialEntities
    {
        public long Id { get; set; }
        public string ServerGuid { get; set; }
        public long CompanyId { get; set; }
        public bool IsParent { get; set; }
        public string DisplayName { get; set; }
        public long FeId { get; set; }
        public long BranchId { get; set; }
        public DateTime UpdatedDateTime { get; set; }
    }
}
