/*
 * A per-day sales target for a branch, with no Id member and numeric created and updated
 * timestamps.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class FfbranchDailyTargets
    {
        public long BranchId { get; set; }
        public int Day { get; set; }
        public int SalesTarget { get; set; }
        public long CreatedTimestamp { get; set; }
        public long UpdatedTimestamp { get; set; }

        public virtual Ffbranches Branch { get; set; }
    }
}
