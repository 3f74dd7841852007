/*
 * Holds a device's last heartbeat and online state keyed by server, branch and company; unlike
 * AllDeviceListDataView, LastHeartBeatDateTime here cannot be null.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class AllDeviceOnlineStatusView
    {
        public DateTime LastHeartBeatDateTime { get; set; }
        public int? LastOnlineMinute { get; set; }
        public int? IsOnline { get; set; }
        public string ServerGuid { get; set; }
        public long BranchId { get; set; }
        public long CompanyId { get; set; }
    }
}
