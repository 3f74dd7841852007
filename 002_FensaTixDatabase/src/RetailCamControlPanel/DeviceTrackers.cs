/*
 * Stores one tracker row per device under an int Id. It covers customer, site, sales and warranty
 * details, internal workspace follow-up fields, and the workflow stage with its update time. It
 * also holds heartbeat and online age, RMA stage and count, and in and out traffic values.
 * DeviceTrackerView exposes the same columns up to BillingCommencementDate, without the Id.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class DeviceTrackers
    {
        public int Id { get; set; }
        public string ServerGuid { get; set; }
        public int? AccuracyAuditStage { get; set; }
        public string DeviceName { get; set; }
        public long? InternalWorkspaceAssignee { get; set; }
        public DateTime? InternalWorkspaceFollowUpDate { get; set; }
        public int? InternalWorkspacePriority { get; set; }
        public int? InternalWorkspaceStatus { get; set; }
        public string InternalNoteContent { get; set; }
        public bool? IsTrialCustomer { get; set; }
        public DateTime? LastAllocationDate { get; set; }
        public string CommisionProductCode { get; set; }
        public string CaseColour { get; set; }
        /// <summary>
        /// CameraDegree, Offline, ExtendedWarrantyDuration and DeviceTrackerStage are non-nullable
        /// here, so a new instance starts them at 0, and code filling them from DeviceTrackerView
        /// must turn the view's nulls into a number.
        /// </summary>
        public int CameraDegree { get; set; }
        public int? Odoopartnerid { get; set; }
        public int Offline { get; set; }
        public string PendingIssues { get; set; }
        public string PortalAccountCreation { get; set; }
        public long? ResellerId { get; set; }
        public string ResellerName { get; set; }
        public string SalesOrderNo { get; set; }
        public string Serial { get; set; }
        public string CompanySerial { get; set; }
        public long? BranchId { get; set; }
        public string BranchCode { get; set; }
        public string SiteName { get; set; }
        public DateTime? SiteVerifiedDate { get; set; }
        public string ChatChannelName { get; set; }
        public long? CompanyId { get; set; }
        public string V8companyName { get; set; }
        public DateTime? WarrantyExpirationDate { get; set; }
        public int ExtendedWarrantyDuration { get; set; }
        public string ProductDisplayName { get; set; }
        public string ProductDescription { get; set; }
        public DateTime? FirstAllocationDate { get; set; }
        public long? FinancialEntityId { get; set; }
        public string FinancialEntityName { get; set; }
        public string CurrentLocation { get; set; }
        public string TechnicalAccountManager { get; set; }
        public string BusinessAccountManager { get; set; }
        public string OdooCompanyName { get; set; }
        public string InstallationArrangedBy { get; set; }
        public string Type { get; set; }
        public string Senttoinstaller { get; set; }
        public string DeliveryBusinessAccountManager { get; set; }
        public int? SupportChatRoom { get; set; }
        public int WarrantyStatus { get; set; }
        public int DeviceTrackerStage { get; set; }
        public DateTime? BillingCommencementDate { get; set; }
        /// <summary>
        /// The fields from here down to DeliveryAddress exist only on this class, so a query
        /// against DeviceTrackerView cannot read them.
        /// </summary>
        public DateTime? DeviceTrackerStageUpdateDateTime { get; set; }
        public DateTime? DataMonitoringCompletionDateTime { get; set; }
        public string CustomerProjectId { get; set; }
        public string Server { get; set; }
        public string CompanyCode { get; set; }
        /// <summary>
        /// LastHeartBeatDateTime is non-nullable, so an unset value reads as DateTime.MinValue.
        /// LastOnlineDay is stored as a double beside it and is not computed here.
        /// </summary>
        public DateTime LastHeartBeatDateTime { get; set; }
        public double LastOnlineDay { get; set; }
        public int Rmastage { get; set; }
        public int Rmaopen { get; set; }
        public long? CameraId { get; set; }
        /// <summary>
        /// ValueIn and ValueOut share their names with the counts in FfareaDailies and
        /// FfareaHourlies, but here they are held per device tracker row.
        /// </summary>
        public int ValueIn { get; set; }
        public int ValueOut { get; set; }
        public string DeliveryAddress { get; set; }
    }
}
