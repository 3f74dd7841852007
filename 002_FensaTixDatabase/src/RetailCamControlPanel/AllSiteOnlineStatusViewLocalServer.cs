/*
 * Carries one site's online state as a local server sees it: branch, last heartbeat time, minutes
 * since last online and an int online flag.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class AllSiteOnlineStatusViewLocalServer
    {
        public string BranchName { get; set; }
        public DateTime? LastHeartBeatDateTime { get; set; }
        public int? LastOnlineMinute { get; set; }
        public int? IsOnline { get; set; }
        public string ServerGuid { get; set; }
        public long? BranchId { get; set; }
        public long? CompanyId { get; set; }
    }
}
