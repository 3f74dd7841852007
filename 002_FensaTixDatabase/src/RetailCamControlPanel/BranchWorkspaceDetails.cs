/*
 * Sets a target number for a branch within a workspace period and holds references to that branch
 * and that period.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class BranchWorkspaceDetails
    {
        public long Id { get; set; }
        public long BranchId { get; set; }
        public long PeriodId { get; set; }
        public long Target { get; set; }

        public virtual Ffbranches Branch { get; set; }
        public virtual WorkspacePeriods Period { get; set; }
    }
}
