/*
 * Links a branch on a server to a site profile id held as text.
 */
#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class SiteProfileDetails
    {
        public long Id { get; set; }
        public string SiteProfileId { get; set; }
        public long BranchId { get; set; }
        public string ServerGuid { get; set; }
    }
}
