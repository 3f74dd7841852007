/*
 * Log record of one database job run for a server GUID: job name, success flag, message,
 * completion time and TimeTaken as a long.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel {
    public class DatabaseJobLogs {
        public long Id {get;set;}
        public DateTime CompletedDateTime {get;set;}
        public string ServerGuid {get;set;}
        public string JobName {get;set;}
        public bool IsSuccessful {get;set;}
        public string Message {get;set;}
        public long TimeTaken {get;set;}
    }
}
