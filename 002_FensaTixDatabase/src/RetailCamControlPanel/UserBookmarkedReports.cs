/*
 * Links a user to a custom report they bookmarked, carrying both ids and the two related objects.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class UserBookmarkedReports
    {
        public long Id { get; set; }
        public long UserId { get; set; }
        public long ReportId { get; set; }

        public virtual CustomReports Report { get; set; }
        public virtual Users User { get; set; }
    }
}
