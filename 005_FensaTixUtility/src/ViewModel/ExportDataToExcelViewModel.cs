/*
 * Containers for an Excel export. One object holds three lists: company summaries with counts of
 * sites, devices and issues, per-site category and comment rows, and per-device rows with status,
 * audit, warranty and allocation details. Most dates are nullable so a missing date stays null
 * instead of DateTime.MinValue.
 */
using FensaTix.Utility;
using System;
using System.Collections.Generic;

namespace FensaTix.Utility.ViewModel
{
    /// <summary>
    /// All three lists start empty, so a new instance can be filled with Add without null checks.
    /// </summary>
    public class ExportDataToExcelViewModel
    {
        public List<SummaryData> Summary { get; set; } = new List<SummaryData>();
        public List<SiteData> Sites { get; set; } = new List<SiteData>();
        public List<DeviceData> Devices { get; set; } = new List<DeviceData>();
    }

    public class SummaryData
    {
        public string CompanyName { get; set; }
        /// <summary>
        /// The totals are longs and stay 0 when not set.
        /// </summary>
        public long TotalSites { get; set; }
        public long TotalDevices { get; set; }
        public long TotalOfflineDevices { get; set; }
        public string ServerAddress { get; set; }
        public long TotalUnverified { get; set; }
        public string ScheduleReportSentStatus { get; set; }
        public long TotalIssueRaised { get; set; }
        public long FensatixToAction { get; set; }
        public long CustomerToAction { get; set; }


    }

    public class SiteData
    {
        public string BranchCode { get; set; }
        public string BranchName { get; set; }
        public long ID { get; set; }
        public string CustomerCategory { get; set; }
        public string CustomerComment { get; set; }
        /// <summary>
        /// Each category and comment pair has its own nullable last-update date, one for the
        /// customer side and one for the Fensatix side.
        /// </summary>
        public DateTime? CustomerLastUpdateDate { get; set; }
        public string FensatixCategory { get; set; }
        public string FensatixComment { get; set; }
        public DateTime? FensatixLastUpdateDate { get; set; }
        public int ProactiveStages { get; set; }
        public string ProactiveSupportPersonName { get; set; }
        public DateTime? ProactiveLineUpdateDateTime { get; set; }
    }

    public class DeviceData
    {
        public string BranchCode { get; set; }
        public string BranchName { get; set; }

        public string DeviceName { get; set; }
        public string Serial { get; set; }
        public string CompanySerial { get; set; }
        public string Firmware { get; set; }
        public DateTime? SiteVerificationDate { get; set; }
        /// <summary>
        /// IsOnline and LEDLight are nullable ints, so an unknown state reads null rather than 0.
        /// </summary>
        public int? IsOnline { get; set; }
        public DateTime? LastHeartbeatDateTime { get; set; }
        public int? LEDLight { get; set; }
        public DateTime? AllocationDate { get; set; }
        public DateTime? VerificationStartDate { get; set; }
        public DateTime? VerifiedDate { get; set; }
        public string AccuracyAuditStage { get; set; }
        public string SLA { get; set; }
        public DateTime? WarrantyExpiryDate { get; set; }
        /// <summary>
        /// A plain bool, so it reads false when not set.
        /// </summary>
        public bool DisabledStatus { get; set; }
        public string SystemMessage { get; set; }
        public string ProactiveSupportReason { get; set; }
        public string ProactiveInternalNote { get; set; }
        public DateTime? PurchaseOrderDate { get; set; }
        public string FirstAllocatedBranchCode { get; set; }
        /// <summary>
        /// Gives the numeric id of the first allocated branch, alongside its code and name in the
        /// neighbouring fields.
        /// </summary>
        public long FIrstAllocatedBranchID { get; set; }
        public string FIrstAllocatedBranchName { get; set; }
        public DateTime? FirstAllocationDateTime { get; set; }
        public DateTime? LastAllocationDateTime { get; set; }
    }

   
}
