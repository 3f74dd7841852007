/*
 * Incident log line uploaded for a device Serial, with level, time, category, type, issue text,
 * upload time and device type.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public class IncidentLogs
    {
        public long Id { get; set; }
        public string Serial { get; set; }
        public string LogLevel { get; set; }
        public DateTime DateTime { get; set; }
        /// <summary>
        /// QualityChecker , MonitoringProcess
        /// </summary>
        public string Category { get; set; }
        /// <summary>
        /// HTTP, EXCEPTION
        /// </summary>
        public string Type { get; set; }
        public string IssueLog { get; set; }
        /// <summary>
        /// DateTime and LogUploadedDateTime are separate, so the time an issue happened can differ
        /// from the time it arrived.
        /// </summary>
        public DateTime LogUploadedDateTime { get; set; }
        /// <summary>
        /// counter, camera
        /// </summary>
        public string DeviceType { get; set; }
    }
}
