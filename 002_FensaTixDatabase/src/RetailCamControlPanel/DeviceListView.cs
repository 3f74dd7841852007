/*
 * Carries one row of a device list: identity, company and branch, firmware versions, heartbeat,
 * storage, memory and temperature readings, ticket counts, usage counts, and warranty and
 * verification state. It has no behaviour of its own; whatever fills it decides each value.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class DeviceListView
    {
        public string Serial { get; set; }
        public string CompanySerial { get; set; }

        public string ServerGuid { get; set; }

        public long  BranchId { get; set; }
        public bool CameraNotDetected { get; set; }

        public string CompanyName { get; set; }

        public string CameraName { get; set; }

        public int RebootCount { get; set; }

        /// <summary>
        /// FollowUpDateTime, LastHeartBeatDateTime, LastAllocationDateTime, TunedDate and
        /// SiteVerifiedDateTime are non-nullable, so an unset one reads as DateTime.MinValue; only
        /// ReverificationApprovalDate and WarrantyExpirationDate can be null.
        /// </summary>
        public DateTime FollowUpDateTime { get; set; }

        public string CameraFirmwareVersion { get; set; }

        public string PatchVersion { get; set; }

        public string LatestVersion { get; set; }

        public DateTime LastHeartBeatDateTime { get; set; }

        public int? OpenRmaticket { get; set; }

        public int? OpenSupportTicket { get; set; }

        public string ProductDisplayName { get; set; }

        public string DeviceProfileIds { get; set; }

        public string PendingIssues { get; set; }

        public string PendingAction { get; set; }

        public bool RaspicamNotRunning { get; set; }

        public string BranchName { get; set; }

        public long CompanyId { get; set; }

        public DateTime LastAllocationDateTime { get; set; }

        public string InternalNote { get; set; }

        public DateTime TunedDate { get; set; }

        public DateTime SiteVerifiedDateTime { get; set; }

        public bool IsVerified { get; set; }

        public DateTime? ReverificationApprovalDate { get; set; }

        /// <summary>
        /// The flags are of mixed types. CameraNotDetected, RaspicamNotRunning and IsVerified are
        /// bool, while IsLatestFirmwareVersion, Active, IsOnline and WarrantyExpired are int, so
        /// callers compare those four against numbers instead of testing them as booleans.
        /// </summary>
        public int IsLatestFirmwareVersion { get; set; }

        public int Active { get; set; }

        public int AccuracyAuditStage { get; set; }

        public double Temperature { get; set; }

        public long CounterStorageSize { get; set; }

        public long CounterMemorySize { get; set; }

        /// <summary>
        /// The usage counts are nullable here, unlike the int counts in DeviceHealthCheckView, so
        /// null and zero stay distinct.
        /// </summary>
        public int? MainEntrance { get; set; }

        public int? Entrance { get; set; }

        public int? Queue { get; set; }

        public int? Heatmap { get; set; }

        public int? AreaCounting { get; set; }

        public int? Seat { get; set; }

        public int? SpaceOccupancy { get; set; }

        public int? WifiCounting { get; set; }

        public int WarrantyExpired { get; set; }

        public DateTime? WarrantyExpirationDate { get; set; }

        public int IsOnline { get; set; }

        public int? SlaaccuracyAudit { get; set; }
    }
}
