/*
 * Log record of a user action. It holds the version, a string ServerGuid, the UpdatedByUserSource,
 * a long upload stamp, ActionDetails, the updating user id and the Action. It carries no branch or
 * company id.
 */
using LoggingManagers.Helper;
using System;

namespace FensaTix.Database
{
    public class UserActivityLog
    {
        public string Id { get; set; }
        public string Version { get; set; }
        public string ServerGuid { get; set; }
        public UpdatedByUserSource UpdatedByUserSource { get; set; }
        public long UploadedUTCDateTimeStamp { get; set; }
        public string ActionDetails { get; set; }
        public long UpdatedBy { get; set; }
        public LoggingManagers.Helper.Action Action { get; set; }
    }
}
