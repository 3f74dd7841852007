/*
 * Log record of a device allocation action, with fields identical to DeviceActivityLog. It holds
 * serials, the version, the server Guid, company and branch ids, the updating user and source, and
 * an Action with its details.
 */
using LoggingManagers.Helper;
using System;

namespace FensaTix.Models
{
    public class DeviceAllocationLog
    {
        public string Id { get; set; }
        public long UploadedUTCDateTimeStamp { get; set; }
        public string ChipsetSerial { get; set; }
        public string CompanySerial { get; set; }
        public string Version { get; set; }
        /// <summary>
        /// ServerGuid is a Guid here, while the verification and user activity logs store it as a
        /// string.
        /// </summary>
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
