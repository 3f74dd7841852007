/*
 * Logs the last heartbeat time for a named service monitor within a database, along with when the
 * log row was created.
 */
using System;

namespace FensaTix.Database.CentralServerControl
{
    public partial class AllServerServiceHeartBeatLog
    {
        public Guid RowId { get; set; }
        public Guid DatabaseGuid { get; set; }
        public Guid ServiceMonitorId { get; set; }
        public string ServiceName { get; set; }
        public DateTime LastHeartBeat { get; set; }
        public DateTime CreatedDateTime { get; set; }
    }
}
