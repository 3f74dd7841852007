/*
 * Plain data holder: user and company ids, optional branch id and hierarchy, and a server guid
 * string.
 */
namespace FensaTix.Utility.ViewModel
{
    public class AllUserAccessibleSiteListVM
    {
        public long UserId { get; set; }
        public long CompanyId { get; set; }
        public long? BranchId { get; set; }
        public int? Hierarchy { get; set; }
        public string ServerGuid { get; set; }
    }
}
