/*
 * Gathers one device's listing data: serials, product, firmware, owner, allocation, online state
 * and tuning status. Most fields are nullable, so a row can lack a company, branch or heartbeat
 * and still fit.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class AllDeviceListDataView
    {
        public string CompanySerial { get; set; }
        public string Serial { get; set; }
        public string CounterCameraType { get; set; }
        public string ProductCode { get; set; }
        public string ProductDisplayName { get; set; }
        public string CameraFirmwareVersion { get; set; }
        public string CameraName { get; set; }
        public string Server { get; set; }
        public string DeviceAllocationStatus { get; set; }
        public DateTime? CounterFirstAllocationDateTime { get; set; }
        public DateTime? AllocationDateTime { get; set; }
        public long? OdooPartnerId { get; set; }
        public long? ResellerId { get; set; }
        public string ResellerName { get; set; }
        public string ServerGuid { get; set; }
        public string ServerName { get; set; }
        public bool? CompanyIsDeactivated { get; set; }
        public long? CompanyId { get; set; }
        public string CompanyCode { get; set; }
        public string CompanyName { get; set; }
        public long? BranchId { get; set; }
        public string BranchCode { get; set; }
        public string BranchName { get; set; }
        public DateTime? LastHeartBeatDateTime { get; set; }
        public int? LastOnlineMinute { get; set; }
        /// <summary>
        /// IsOnline is an int? rather than a bool, so any integer or null can arrive; readers
        /// should not assume only 0 and 1.
        /// </summary>
        public int? IsOnline { get; set; }
        public DateTime? VerificationStartDateTime { get; set; }
        public long? VerificationTunerOdooUserId { get; set; }
        /// <summary>
        /// Typed DateTime? here, while AllServerCounters keeps a field of the same name as a long.
        /// </summary>
        public DateTime? ParamLastUpdatedTimestamp { get; set; }
        /// <summary>
        /// IsTuned and IsVerified are plain ints and read as 0 when unset.
        /// </summary>
        public int IsTuned { get; set; }
        public int IsVerified { get; set; }
    }
}
