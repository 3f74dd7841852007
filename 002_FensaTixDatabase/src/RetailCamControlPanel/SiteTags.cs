/*
 * Text tag attached to a branch by BranchId.
 */
#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class SiteTags
    {
        public long Id { get; set; }
        public long BranchId { get; set; }
        public string TagName { get; set; }
    }
}
