/*
 * Flattens one branch on one server into a single record: identity, location and upload window,
 * data quality measures, verification state, free-text notes, and per-type device and health
 * counts. Core site fields are non-nullable and read as zero or DateTime.MinValue when unset,
 * while the trailing counts are nullable so a missing count stays distinct from zero.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class AllServerBranchView
    {
        public string ServerGuid { get; set; }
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
        public int DownloadSpeed { get; set; }
        public int UploadSpeed { get; set; }
        /// <summary>
        /// Upload window times are kept as strings; this class does no parsing or format check on
        /// them.
        /// </summary>
        public string VideoUploadStartTime { get; set; }
        public string VideoUploadEndTime { get; set; }
        public int MinDwellThreshold { get; set; }
        public int MaxDwellThreshold { get; set; }
        public string SiteGroup { get; set; }
        public string SiteProfileIds { get; set; }
        public int InOutDataAggregation { get; set; }
        public int WifiDataAggregation { get; set; }
        public double InOutDiscrepancy { get; set; }
        public int StepChangeCount { get; set; }
        public int SpaceOccupancyFoldCount { get; set; }
        public int SpikeCount { get; set; }
        public int LowTraffic { get; set; }
        /// <summary>
        /// SiteVerifiedDate is non-nullable, so an unverified site still carries a date value,
        /// DateTime.MinValue if never set.
        /// </summary>
        public bool SiteIsVerified { get; set; }
        public DateTime SiteVerifiedDate { get; set; }
        public DateTime UpdatedDateTime { get; set; }
        public double OccupancyQualityScore { get; set; }
        public int CountingAggregationStatus { get; set; }

        /// <summary>
        /// FeId and FeText are both optional and no code here ties one to the other.
        /// </summary>
        public long? FeId { get; set; }
        public string FeText { get; set; }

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
        /// <summary>
        /// DeviceTunedPercentage is stored beside DeviceTunedCount and DeviceTotal rather than
        /// computed from them, so the three can disagree.
        /// </summary>
        public int? DeviceTunedCount { get; set; }
        public int? DeviceTotal { get; set; }
        public double? DeviceTunedPercentage { get; set; }
        /// <summary>
        /// Ticket fields are nullable ints here, whereas AllServerBranches holds OpenSupportTicket
        /// and OpenRmaticket as bools.
        /// </summary>
        public int? OpenSupportTicket { get; set; }
        public int? OpenRmaticket { get; set; }
    }
}
