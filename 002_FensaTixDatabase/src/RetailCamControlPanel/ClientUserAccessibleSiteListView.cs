/*
 * Flat record linking a user to a company, branch and hierarchy level, any of which may be null.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class ClientUserAccessibleSiteListView
    {
        public long UserId { get; set; }
        public long? CompanyId { get; set; }
        public long? BranchId { get; set; }
        public int? Hierarchy { get; set; }
    }
}
