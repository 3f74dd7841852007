/*
 * Records whether a device was online at a UTC time, tied to a long ReportId.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class NetworkDiagnostics
    {
        public long Id { get; set; }
        public long ReportId { get; set; }
        public bool OnlineStatus { get; set; }
        public string DeviceId { get; set; }
        public DateTime UtcdateTime { get; set; }
    }
}
