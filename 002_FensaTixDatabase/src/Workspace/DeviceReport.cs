/*
 * Keeps one report for a device identified by the ServerGuid and DeviceSerial pair, with a report
 * GUID string, URL, Metadata text, and an optional creator and creation time.
 */
using System;

#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class DeviceReport
    {
        public string ServerGuid { get; set; }
        public string DeviceSerial { get; set; }
        /// <summary>
        /// Nullable, so a report may carry no type; the int codes are not defined here.
        /// </summary>
        public int? ReportType { get; set; }
        public string ReportGuid { get; set; }
        public string Metadata { get; set; }
        public int Id { get; set; }
        public string ReportUrl { get; set; }
        public long? CreatedByUserId { get; set; }
        public DateTime? CreatedUtcdateTime { get; set; }
    }
}
