/*
 * Log record of an Action taken for a branch. It matches DeviceVerificationActivityLog field for
 * field: string ServerGuid, BranchId, Time and ActionDetails.
 */
using LoggingManagers.Helper;
using System;

namespace FensaTix.Database
{
    public class SiteVerificationActivityLog
    {
        public string Id { get; set; }
        public string ServerGuid { get; set; }
        public long BranchId { get; set; }
        public DateTime Time { get; set; }
        public LoggingManagers.Helper.Action Action { get; set; }
        public string ActionDetails { get; set; }
    }
}
