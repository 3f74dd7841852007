/*
 * Registration row for a server. It holds the server's identity (name, IP, Guid string, short id),
 * its reseller and company codes, heartbeats, versions and update or reboot flags, backup details,
 * usage and drive reports, and retail-cam module state.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    /// <summary>
    /// For counter
    /// </summary>
    public class Ffservers
    {
        public long Id { get; set; }
        public string ServerName { get; set; }
        public string FfserverIp { get; set; }
        /// <summary>
        /// ServerGuid is a string here, while GeneralActionLogs stores ServerGuid as a Guid, so
        /// comparing the two needs a conversion.
        /// </summary>
        public string ServerGuid { get; set; }
        public string ResellerCompanyCode { get; set; }
        public string CompanyCode { get; set; }
        /// <summary>
        /// LastHeartBeat is a long, SchedulerLastHeartBeat is a DateTime and
        /// RetailCamModuleLastHeartBeat is a nullable DateTime, so each needs its own kind of
        /// comparison.
        /// </summary>
        public long LastHeartBeat { get; set; }
        public string Version { get; set; }
        /// <summary>
        /// ShouldUpdate, ShouldUpdateSb and ShouldReboot are independent flags, so any one can be
        /// set without the others.
        /// </summary>
        public bool ShouldUpdate { get; set; }
        public string Sbversion { get; set; }
        public DateTime LastBackupDateTime { get; set; }
        public string BackupFileName { get; set; }
        /// <summary>
        /// Ffccpusage, AllDbtableUsageDetails, ServerDriveInformation and DatabaseInformation are
        /// free-form strings whose layout is decided by their writer.
        /// </summary>
        public string Ffccpusage { get; set; }
        public string AllDbtableUsageDetails { get; set; }
        public string ServerDriveInformation { get; set; }
        public string ServerAddress { get; set; }
        public string AggregationStatus { get; set; }
        public string EmailAddress { get; set; }
        public string FirmwareReleaseStatus { get; set; }
        public bool ShouldUpdateSb { get; set; }
        public string PageAccess { get; set; }
        public string ResellerId { get; set; }
        public string SchedulerVersion { get; set; }
        public DateTime SchedulerLastHeartBeat { get; set; }
        public string CounterSoftPatchReleaseStatus { get; set; }
        public bool ShouldReboot { get; set; }
        public string DatabaseInformation { get; set; }
        public string ServerShortId { get; set; }
        public string Remark { get; set; }
        public bool IsRetailCamModuleDbcreated { get; set; }
        public bool IsRetailCamModuleInstall { get; set; }
        /// <summary>
        /// This is the only nullable heartbeat, so null can mean no module heartbeat, unlike the
        /// two non-nullable heartbeat fields.
        /// </summary>
        public DateTime? RetailCamModuleLastHeartBeat { get; set; }
    }
}
