/*
 * Summarises one meeting in an area: optional links to a usage session and a booking, optional
 * start and end times, a duration, a status string and the average occupancy.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class AreaUsageSessionsSummaries
    {
        public long MeetingId { get; set; }
        public long AreaId { get; set; }
        public long? SessionId { get; set; }
        public long? BookingId { get; set; }
        public DateTime? MeetingStartDateTime { get; set; }
        public DateTime? MeetingEndDateTime { get; set; }
        public int MeetingDuration { get; set; }
        public string MeetingStatus { get; set; }
        public double MeetingAvgOccupancy { get; set; }
    }
}
