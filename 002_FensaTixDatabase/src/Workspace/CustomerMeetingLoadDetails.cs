/*
 * Holds a CalendarId string with an optional category number and optional opportunity and reseller
 * opportunity ids.
 */
#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class CustomerMeetingLoadDetails
    {
        public long Id { get; set; }
        public string CalendarId { get; set; }
        public int? Category { get; set; }
        public long? OpportunityId { get; set; }
        public long? ResellerOpportunityId { get; set; }
    }
}
