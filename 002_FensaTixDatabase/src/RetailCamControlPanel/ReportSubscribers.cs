/*
 * Links a user id to a custom report that the user subscribes to.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class ReportSubscribers
    {
        public long Id { get; set; }
        public long CustomReportId { get; set; }
        public long UserId { get; set; }

        public virtual CustomReports CustomReport { get; set; }
    }
}
