/*
 * Pending issue id, held as text and recorded against a branch, with Branch as its object link.
 */
#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class SitePendingIssues
    {
        public long Id { get; set; }
        public long BranchId { get; set; }
        public string SiteIssueId { get; set; }

        public virtual Ffbranches Branch { get; set; }
    }
}
