/*
 * Links a video id to one site, identified by ServerGuid and BranchId.
 */
#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class SiteVerificationVideoLink
    {
        public string ServerGuid { get; set; }
        public long BranchId { get; set; }
        public long VideoId { get; set; }
        public int Id { get; set; }
    }
}
