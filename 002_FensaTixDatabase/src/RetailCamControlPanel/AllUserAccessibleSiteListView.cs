/*
 * Lists, for each user and company, a branch the user can reach along with a hierarchy level;
 * BranchId and Hierarchy may be null.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class AllUserAccessibleSiteListView
    {
        public long UserId { get; set; }
        public long CompanyId { get; set; }
        public long? BranchId { get; set; }
        public int? Hierarchy { get; set; }
        public string ServerGuid { get; set; }
    }
}
