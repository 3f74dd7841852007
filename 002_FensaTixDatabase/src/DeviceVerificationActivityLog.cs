/*
 * Log record of an Action from LoggingManagers.Helper taken for a branch. It holds the ServerGuid
 * as a string, the BranchId, the Time and free-text ActionDetails.
 */
using LoggingManagers.Helper;
using System;

namespace FensaTix.Database
{
    public class DeviceVerificationActivityLog
    {
        public string Id { get; set; }
        public string ServerGuid { get; set; }
        public long BranchId { get; set; }
        public DateTime Time { get; set; }
        public LoggingManagers.Helper.Action Action { get; set; }
        public string ActionDetails { get; set; }
    }
}
