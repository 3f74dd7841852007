/*
 * Holds the same branch summary as AllServerBranchView with ServerName and three account or
 * installation contact fields added, and nearly every value-type field made nullable. A missing
 * metric can therefore arrive as null rather than zero, so code moving data between the two
 * classes must decide what a null becomes.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class AllServerBranchViewJayden
    {
        public string ServerGuid { get; set; }
        public string ServerName { get; set; }
        public long BranchId { get; set; }
        public string BranchCode { get; set; }
        public long CompanyId { get; set; }
        public string BranchName { get; set; }
        public string CompanyName { get; set; }
        public string CountryAbbr { get; set; }
        public string KeyCode { get; set; }
        public string OperatingHour { get; set; }
        public string Country { get; set; }
        public string Timezone { get; set; }
        /// <summary>
        /// Nullable here but non-nullable in AllServerBranchView; copying a null into that class
        /// needs an explicit default such as GetValueOrDefault, which gives 0.
        /// </summary>
        public int? DownloadSpeed { get; set; }
        public int? UploadSpeed { get; set; }
        public string VideoUploadStartTime { get; set; }
        public string VideoUploadEndTime { get; set; }
        public int? MinDwellThreshold { get; set; }
        public int? MaxDwellThreshold { get; set; }
        public string SiteGroup { get; set; }
        public string SiteProfileIds { get; set; }
        public int? InOutDataAggregation { get; set; }
        public int? WifiDataAggregation { get; set; }
        public double? InOutDiscrepancy { get; set; }
        public int? StepChangeCount { get; set; }
        public int? SpaceOccupancyFoldCount { get; set; }
        public int? SpikeCount { get; set; }
        public int? LowTraffic { get; set; }
        /// <summary>
        /// SiteIsVerified and SiteVerifiedDate are separate nullables, so a verified flag can exist
        /// without a date and the reverse.
        /// </summary>
        public bool? SiteIsVerified { get; set; }
        public DateTime? SiteVerifiedDate { get; set; }
        public DateTime? UpdatedDateTime { get; set; }
        public double? OccupancyQualityScore { get; set; }
        public int? CountingAggregationStatus { get; set; }

        public long? FeId { get; set; }
        public string FeText { get; set; }

        /// <summary>
        /// Among the document's branch summaries, only this class carries these three text fields.
        /// </summary>
        public string BusinessAccountManager { get; set; }
        public string TechnicalAccountManager { get; set; }
        public string InstallationArrangedBy { get; set; }

        /// <summary>
        /// PendingIssue and PendingAction are free text with no link to the counts below.
        /// </summary>
        public string PendingIssue { get; set; }
        public string PendingAction { get; set; }

        public string NotesForCustomer { get; set; }
        public int? MainEntranceCount { get; set; }
        public int? EntranceCount { get; set; }
        public int? QueueCount { get; set; }
        public int? QueuePickupCount { get; set; }
        public int? HeatmapCount { get; set; }
        public int? AreaCountingCount { get; set; }
        public int? SeatCount { get; set; }
        public int? SpaceOccupancyCount { get; set; }
        public int? WifiCountingCount { get; set; }
        public int? OfflineDeviceCount { get; set; }
        public int? LowStorageDeviceCount { get; set; }
        public int? LowMemoryDeviceCount { get; set; }
        public int? FrequentRebootDeviceCount { get; set; }
        public int? HighTemperatureDeviceCount { get; set; }
        public int? CameraIsNotDetectedDeviceCount { get; set; }
        public int? RaspicamNotRunningDeviceCount { get; set; }
        public int? DeviceTunedCount { get; set; }
        public int? DeviceTotal { get; set; }
        /// <summary>
        /// Stored, not derived from DeviceTunedCount and DeviceTotal, so it may disagree with them.
        /// </summary>
        public double? DeviceTunedPercentage { get; set; }
        public int? OpenSupportTicket { get; set; }
        public int? OpenRmaticket { get; set; }
    }
}
