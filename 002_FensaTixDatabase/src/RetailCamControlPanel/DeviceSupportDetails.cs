/*
 * Stores typed support values for a device: SupportDetailsType gives the kind, SupportDetailsValue
 * holds the value as text, and CreateDateTime stamps the row.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class DeviceSupportDetails
    {
        public long Id { get; set; }
        public string ServerGuid { get; set; }
        public string DeviceSerial { get; set; }
        public long IotDeviceType { get; set; }
        public int SupportDetailsType { get; set; }
        public string SupportDetailsValue { get; set; }
        public DateTime CreateDateTime { get; set; }
    }
}
