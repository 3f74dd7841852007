/*
 * Read shape for the current UTC and local times, time zone names, the UTC offset both as text and
 * in seconds, and a daylight saving flag; every field is nullable.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class TimeZoneFunctionView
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
