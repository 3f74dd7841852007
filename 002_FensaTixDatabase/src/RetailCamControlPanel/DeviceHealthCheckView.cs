/*
 * Flat read model for one device row, joining company, branch and server identifiers with integer
 * counters for each usage kind and each health condition, such as offline, low storage, high
 * temperature and open tickets.
 */
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    /// <summary>
    /// Every usage and health counter here is a non-nullable int, unlike
    /// DeviceUsageConfigurationView and DeviceListView, so a new instance holds 0 for each until it
    /// is set.
    /// </summary>
    public class DeviceHealthCheckView
    {
        public string CompanySerial { get; set; }

        public string Serial { get; set; }

        public string ServerGuid { get; set; }

        public long CompanyId { get; set; }

        public string CompanyCode { get; set; }

        public string CompanyName { get; set; }

        public string BranchCode { get; set; }

        public string BranchName { get; set; }

        public long BranchId { get; set; }

        public int MainEntrance { get; set; }

        public int Entrance { get; set; }

        public int Queue { get; set; }

        public int QueuePickup { get; set; }

        public int Heatmap { get; set; }

        public int AreaCounting { get; set; }

        public int Seat { get; set; }

        public int SpaceOccupancy { get; set; }

        public int WifiCounting { get; set; }

        public int OfflineDevice { get; set; }

        public int LowStorageDevice{ get; set; }

        public int LowMemoryDevice { get; set; }

        public int FrequentRebootDevice { get; set; }

        public int HighTemperatureDevice { get; set; }

        public int CameraIsNotDetectedDevice { get; set; }

        public int RaspicamNotRunningDevice { get; set; }

        public int DeviceTuned { get; set; }

        public int OpenSupportTicket { get; set; }

        public int OpenRmaticket { get; set; }
    }
}
