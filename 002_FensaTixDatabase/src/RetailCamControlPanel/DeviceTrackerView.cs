/*
 * Projects device tracker data for each serial: device, customer, reseller, sales order, site,
 * warranty, account managers and workflow stage. It mirrors the DeviceTrackers columns only up to
 * BillingCommencementDate, with no Id and none of the heartbeat, RMA or traffic fields that follow
 * it there.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class DeviceTrackerView
    {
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
        /// CameraDegree, Offline, ExtendedWarrantyDuration and DeviceTrackerStage are nullable here
        /// but non-nullable in DeviceTrackers, so copying a view row into a tracker entity has to
        /// pick a value whenever one of them is null.
        /// </summary>
        public int? CameraDegree { get; set; }
        public int? Odoopartnerid { get; set; }
        public int? Offline { get; set; }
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
        public int? ExtendedWarrantyDuration { get; set; }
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
        /// <summary>
        /// WarrantyStatus is the only non-nullable value-type property in this view, so it can
        /// never hold null. Note that Odoopartnerid is int? while ResellerId, CompanyId and
        /// FinancialEntityId are long?.
        /// </summary>
        public int WarrantyStatus { get; set; }
        public int? DeviceTrackerStage { get; set; }
        public DateTime? BillingCommencementDate { get; set; }
    }
}
