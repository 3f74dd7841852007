/*
 * Puts one branch, and optionally one area, into a tracker report's site list; rows are
 * soft-deleted through IsDeleted.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class MarketingTrackerReportSiteLists
    {
        public long Id { get; set; }
        public long MarketingTrackerReportId { get; set; }
        public long BranchId { get; set; }
        public bool IsDeleted { get; set; }
        public long? AreaId { get; set; }

        public virtual MarketingTrackerReports MarketingTrackerReport { get; set; }
    }
}
