/*
 * Gathers a device's identity, site, company, reseller, warranty, billing and account-manager
 * details into one flat record with no logic of its own. Related entities appear both as an id and
 * as a name, as with ResellerId and ResellerName, or CompanyId and V8companyName. Nothing here
 * keeps each pair in step, so a changed id does not update its name. Nullable members can be
 * absent, while the non-nullable DateTime members read as DateTime.MinValue when they are never
 * set.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class OptimizedDeviceTrackerView
    {
        /// <summary>
        /// Held as a string rather than a Guid, so its format is never checked when it is assigned.
        /// </summary>
        public string ServerGuid { get; set; }
        public int? AccuracyAuditStage { get; set; }
        public string DeviceName { get; set; }
        public long? InternalWorkspaceAssignee { get; set; }
        public DateTime? InternalWorkspaceFollowUpDate { get; set; }
        public int? InternalWorkspacePriority { get; set; }
        /// <summary>
        /// Status and priority are bare nullable integer codes whose values are not defined in this
        /// class.
        /// </summary>
        public int? InternalWorkspaceStatus { get; set; }
        public string InternalNoteContent { get; set; }
        /// <summary>
        /// A nullable bool has three states, so null means unknown and is not the same as false.
        /// </summary>
        public bool? IsTrialCustomer { get; set; }
        public DateTime LastAllocationDate { get; set; }
        public string CommisionProductCode { get; set; }
        public string CaseColour { get; set; }
        public int CameraDegree { get; set; }
        public int? Odoopartnerid { get; set; }
        /// <summary>
        /// An integer rather than a bool, so it can hold values other than 0 and 1.
        /// </summary>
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
        public DateTime SiteVerifiedDate { get; set; }
        public string ChatChannelName { get; set; }
        public long? CompanyId { get; set; }
        public string V8companyName { get; set; }
        public DateTime WarrantyExpirationDate { get; set; }
        /// <summary>
        /// The duration is a bare integer and its unit is not stated here, so check how
        /// WarrantyExpirationDate is derived before combining the two.
        /// </summary>
        public int ExtendedWarrantyDuration { get; set; }
        public string ProductDisplayName { get; set; }
        public string ProductDescription { get; set; }
        public DateTime FirstAllocationDate { get; set; }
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
        public int SupportChatRoom { get; set; }
        public int WarrantyStatus { get; set; }
        public int DeviceTrackerStage { get; set; }
        /// <summary>
        /// This is the only nullable date besides the follow-up date, so a device may have no
        /// billing start.
        /// </summary>
        public DateTime? BillingCommencementDate { get; set; }
    }
}
