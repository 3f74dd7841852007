/*
 * A logged camera check that identifies the device by IP addresses and serial string, with a
 * reason and time, and no CameraId or camera reference.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class FfcameraCheckLogs
    {
        public long Id { get; set; }
        public string Ip { get; set; }
        public string Serial { get; set; }
        public DateTime TimeLogged { get; set; }
        public string InternalIp { get; set; }
        public string VpnIp { get; set; }
        public string Reason { get; set; }
    }
}
