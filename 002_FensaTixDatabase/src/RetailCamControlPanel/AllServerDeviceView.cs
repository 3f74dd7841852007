using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class AllServerDeviceView
    {
        /// <summary>
        /// Each row describes one device as the view reports it, together with its company, branch
        /// and server details. The view is read only, so changes to these values have no effect
        /// unless they are made in the tables the view reads from.
        /// </summary>
        public string Serial { get; set; }
        public string CompanySerial { get; set; }
        /// <summary>
        /// Nullable because the view may find no matching row for this device, and then the column
        /// comes back empty.
        /// </summary>
        public int? SpStatus { get; set; }
        public long? SpOdooId { get; set; }
        public int SpPriority { get; set; }
        public string RpCompanyName { get; set; }
        public string BusinessAccountManager { get; set; }
        public string TechnicalAccountManager { get; set; }
        public long? CompanyId { get; set; }
        public string ServerGuid { get; set; }
        public string CompanyCode { get; set; }
        public string CompanyName { get; set; }
        public string BranchCode { get; set; }
        public string BranchName { get; set; }
        /// <summary>
        /// Not nullable, unlike CompanyId, so every row returned by the view must carry a branch.
        /// </summary>
        public long BranchId { get; set; }
        /// <summary>
        /// The counting feature columns are nullable ints rather than bools, so code reading them
        /// must handle null separately from zero.
        /// </summary>
        public int? MainEntrance { get; set; }
        public int? Entrance { get; set; }
        public int? Queue { get; set; }
        public int? QueuePickup { get; set; }
        public int? Heatmap { get; set; }
        public int? AreaCounting { get; set; }
        public int? Seat { get; set; }
        public int? SpaceOccupancy { get; set; }
        public int? WifiCounting { get; set; }
        public int? OpenSupportTicket { get; set; }
        public int? OpenRmaticket { get; set; }
        public double? Temperature { get; set; }
        public long? CounterStorageSize { get; set; }
        public long? CounterMemorySize { get; set; }
        public int? RebootCount { get; set; }
        public bool? CameraNotDetected { get; set; }
        public bool? RaspicamNotRunning { get; set; }
        public string ProductCode { get; set; }
        public double? MountHeight { get; set; }
        /// <summary>
        /// Stored as a nullable int, not a bool, so test it against a value rather than treating it
        /// as true or false.
        /// </summary>
        public int? Active { get; set; }
        /// <summary>
        /// Not nullable, so the view always supplies a value for this column.
        /// </summary>
        public int AccuracyAuditStage { get; set; }
        public string CameraName { get; set; }
        public string CounterCameraType { get; set; }
        public string CameraFirmwareVersion { get; set; }
        public string PatchVersion { get; set; }
        public string LatestVersion { get; set; }
        /// <summary>
        /// Raw numeric heartbeat value. LastHeartBeatDateTime is the date-time form that the view
        /// exposes.
        /// </summary>
        public long? LastHeartBeat { get; set; }
        /// <summary>
        /// This value is local time of HQ server
        /// </summary>
        public DateTime? LastHeartBeatDateTime { get; set; }
        /// <summary>
        /// Both allocation dates may be null for a device that has never been allocated.
        /// </summary>
        public DateTime? FirstAllocationDateTime { get; set; }
        public DateTime? LastAllocationDateTime { get; set; }
        public bool? IsVerified { get; set; }
        public string Ip { get; set; }
        /// <summary>
        /// Ports are kept as strings, so parse them before doing any numeric comparison.
        /// </summary>
        public string Port { get; set; }
        public string ExternalIp { get; set; }
        public string ExternalPort { get; set; }
        public string Server { get; set; }
        public long? AssigneeId { get; set; }
        public string CounterParamStatus { get; set; }
        public string Assignee { get; set; }
        public int? FloorSpaceDetection { get; set; }
        public DateTime? FollowUpDateTime { get; set; }
        public int? HumanDetectionCount { get; set; }
        public int? ObjectDetection { get; set; }
        public string InternalNote { get; set; }
        public string NotesForCustomer { get; set; }
        public int? Priority { get; set; }
        public bool? IsStaticIp { get; set; }
        public bool? AutoUpdate { get; set; }
        public string CameraDegree { get; set; }
        /// <summary>
        /// This column stores the date that HQ team approved customer for issuing 
        /// customer for re-verification of their footfall counter.  This column will 
        /// normally have value when ReverificationCount have value.  Count value will
        /// reset to null if customer reverify their counter.  Customers will need HQ
        /// team approval again if want to reverify their footfall counter.
        /// </summary>
        public DateTime? ReverificationApprovalDate { get; set; }
        /// <summary>
        /// This column counts the total number of re-verification that is
        /// issued to the customer.  By default it should be -1, so that 
        /// HQ team have to approve customer for re-verify their counter once.
        /// The count will increase by 1 each time value is updated.
        /// This column is only reset to 0 when customer re-verified their counter.
        /// </summary>
        public int? ReverificationCount { get; set; }
        /// <summary>
        /// This attribute is to inform customer app that counter verification
        /// failed few times if this attribute has value & the verification status 
        /// is unverified.
        /// </summary>
        public string VerificationTry { get; set; }
        public DateTime? TunedDate { get; set; }
        public int? WarrantyExpired { get; set; }
        public DateTime? WarrantyExpirationDate { get; set; }
        public string DeviceProfileIds { get; set; }
        /// <summary>
        /// A nullable int, so a null value means unknown rather than offline.
        /// </summary>
        public int? IsOnline { get; set; }
        public string PendingIssues { get; set; }
        public string PendingAction { get; set; }
        public string HealthCheckNotesForCustomer { get; set; }
        public int? IsLatestFirmwareVersion { get; set; }
        public int? SlaaccuracyAudit { get; set; }
        public long? FfCameraId { get; set; }
        public int? AuditSpecialStatus { get; set; }
        public string Dns1 { get; set; }
        public string Dns2 { get; set; }
        public string Mtu { get; set; }
        public string ProductDisplayName { get; set; }
        public string AutomatedCounterLedreply { get; set; }
        public int? CounterLed { get; set; }
        public DateTime? CounterVerifiedDateTime { get; set; }
        public string CustomerDataIssueCategory { get; set; }
        public string CustomerDataIssueComment { get; set; }
        public long? CustomerDataIssueCommentTimestamp { get; set; }
        public string FfcdataIssueCategory { get; set; }
        public string FfcdataIssueComment { get; set; }
        public long? FfcdataIssueCommentTimestamp { get; set; }
        public string ProactiveInternalNote { get; set; }
        public DateTime? ProactiveLineUpdateDateTime { get; set; }
        public int? ProactiveSupportLine { get; set; }
        public string ProactiveSupportPersonName { get; set; }
        public string ProactiveSupportReason { get; set; }
        public string ReportSendStatus { get; set; }
        public DateTime? VerificationStartDateTime { get; set; }
        public bool? IsDisabled { get; set; }
        public string FirstAllocateBranchCode { get; set; }
        /// <summary>
        /// Unlike BranchId, the first-allocation branch fields are not nullable, so the view must
        /// always fill them.
        /// </summary>
        public long FirstAllocateBranchId { get; set; }
        public string FirstAllocateBranchName { get; set; }
        /// <summary>
        /// Not nullable. The view must therefore always produce a value, even for a device that has
        /// no heartbeat.
        /// </summary>
        public DateTime LocalTimezoneDateTime { get; set; }
        public DateTime SiteVerifiedDate { get; set; }
        /// <summary>
        /// The offline video and reverification source and reason columns are longs and never null.
        /// </summary>
        public long OfflineVideoSchedule { get; set; }
        public long AvailableOfflineVideo { get; set; }
        public long ReverificationReason { get; set; }
        public long ReverificationSource { get; set; }
    }
}
