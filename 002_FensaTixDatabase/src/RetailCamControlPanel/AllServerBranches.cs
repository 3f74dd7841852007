/*
 * Holds a full per-server branch record: company and server identity, location, network and upload
 * settings, installed-counter lists, device health counts, data quality measures, ticket flags and
 * verification state. Every value-type field is non-nullable, so unset numbers read as zero, flags
 * as false and dates as DateTime.MinValue.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class AllServerBranches
    {
        public long Id { get; set; }
        public string CompanyName { get; set; }
        public string CompanyCode { get; set; }
        public string ServerAddress { get; set; }
        public string ServerName { get; set; }
        public string BranchName { get; set; }
        public string BranchCode { get; set; }
        public string OperatingHour { get; set; }
        public string Region { get; set; }
        public string Country { get; set; }
        public string Timezone { get; set; }
        /// <summary>
        /// Offset is a string kept alongside the Timezone string; nothing here checks that they
        /// agree.
        /// </summary>
        public string Offset { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public bool IsStaticIp { get; set; }
        public bool IsItsettingConfigured { get; set; }
        public string KeyCode { get; set; }
        public long BranchId { get; set; }
        public string ServerGuid { get; set; }
        public int EstimatedCounters { get; set; }
        /// <summary>
        /// Installed counter serials and addresses are single strings, and InstalledCounterCount is
        /// a separate int, so the count is not derived from the list.
        /// </summary>
        public string InstalledCounterSerial { get; set; }
        public int InstalledCounterCount { get; set; }
        public string ItsettingIp { get; set; }
        public string InstalledCounterIp { get; set; }
        public string InstalledCounterExternalIp { get; set; }
        public string VideoUploadStartTime { get; set; }
        public string VideoUploadEndTime { get; set; }
        public long CompanyId { get; set; }
        public int TrialStatus { get; set; }
        public int DownloadSpeed { get; set; }
        public int UploadSpeed { get; set; }
        public int MinDwellThreshold { get; set; }
        public int MaxDwellThreshold { get; set; }
        /// <summary>
        /// Health counters use plural names such as LowStorageDevicesCount, unlike the singular
        /// LowStorageDeviceCount of the view classes, so mapping between them goes by meaning, not
        /// by name.
        /// </summary>
        public int OfflineDeviceCount { get; set; }
        public int LowStorageDevicesCount { get; set; }
        public int LowMemoryDevicesCount { get; set; }
        public int FrequentRebootDevicesCount { get; set; }
        public int HighTemperatureDevicesCount { get; set; }
        public int CameraIsNotDetectedDevicesCount { get; set; }
        public int RaspicamNotRunningDevicesCount { get; set; }
        public double DeviceTunedPercentage { get; set; }
        public int DeviceTunedCount { get; set; }
        public int DeviceTotalCount { get; set; }
        public int InOutDataAggregation { get; set; }
        public int WifiDataAggregation { get; set; }
        public double InOutDiscrepancy { get; set; }
        public int StepChangeCount { get; set; }
        public int SpaceOccupancyFoldCount { get; set; }
        public int SpikeCount { get; set; }
        public int LowTraffic { get; set; }
        /// <summary>
        /// Ticket state is a bool here, recording only whether one is open, while the view classes
        /// hold nullable int counts.
        /// </summary>
        public bool OpenRmaticket { get; set; }
        public bool OpenSupportTicket { get; set; }
        public bool SiteIsVerified { get; set; }
        public DateTime SiteVerifiedDate { get; set; }
        /// <summary>
        /// Profile keys, counting usage and site group ids are plain strings; this class does not
        /// handle any list format inside them.
        /// </summary>
        public string SiteProfileKeys { get; set; }
        public string CountingUsage { get; set; }
        public string SiteGroupIds { get; set; }
        public long SiteFinancialEntityId { get; set; }
        public DateTime UpdatedDateTime { get; set; }
        public string CountryAbbr { get; set; }
        public double OccupancyQualityScore { get; set; }
        public int CountingAggregationStatus { get; set; }
    }
}
