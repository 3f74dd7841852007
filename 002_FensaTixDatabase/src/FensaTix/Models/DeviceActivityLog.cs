/*
 * Log record of a device action. It carries the chipset and company serials, the version, the
 * server Guid, company and branch ids, who made the update and from which UpdatedByUserSource, an
 * Action and its details. Its fields match DeviceAllocationLog one for one.
 */
using LoggingManagers.Helper;
using System;

namespace FensaTix.Models
{
    public class DeviceActivityLog
    {
        public string Id { get; set; }
        /// <summary>
        /// The upload time is kept twice: as a long stamp here, and as a DateTime in
        /// UploadedLocalDateTime.
        /// </summary>
        public long UploadedUTCDateTimeStamp { get; set; }
        public string ChipsetSerial { get; set; }
        public string CompanySerial { get; set; }
        public string Version { get; set; }
        public Guid ServerGuid { get; set; }
        public long CompanyId { get; set; }
        public long BranchId { get; set; }
        public UpdatedByUserSource UpdatedByUserSource { get; set; }
        public DateTime UploadedLocalDateTime { get; set; }
        public string ActionDetails { get; set; }
        public long UpdatedBy { get; set; }
        public LoggingManagers.Helper.Action Action { get; set; }
    }
}
