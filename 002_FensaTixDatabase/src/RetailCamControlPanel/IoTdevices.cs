/*
 * Registration row for an IoT device, holding its serial, company serial, firmware, owning branch
 * and company ids, type, name, creation and allocation times and last UTC heartbeat.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public class IoTdevices
    {
        public long Id { get; set; }
        public DateTime CreateDateTime { get; set; }
        public string Serial { get; set; }
        public string CompanySerial { get; set; }
        public string FirmwareVersion { get; set; }
        public long BranchId { get; set; }
        public long CompanyId { get; set; }
        /// <summary>
        /// Only this timestamp is marked UTC by name; CreateDateTime and AllocationDateTime carry
        /// no such marker.
        /// </summary>
        public DateTime LastHeartbeatDateTimeUtc { get; set; }
        public string IoTdeviceType { get; set; }
        public DateTime AllocationDateTime { get; set; }
        public string DeviceName { get; set; }
    }
}
