/*
 * Holds the same nullable fields as TimeZoneFunctionView: current UTC and local times, zone names,
 * the offset as text and in seconds, and a daylight saving flag.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class TimeZoneView
    {
        public DateTime? CurrentUtcTime { get; set; }
        public DateTime? CurrentLocalTime { get; set; }
        public string SystemTimeZoneName { get; set; }
        public string DbtimeZoneName { get; set; }
        public string CurrentUtcOffset { get; set; }
        public bool? IsCurrentlyDst { get; set; }
        public long? OffsetSeconds { get; set; }
    }
}
