/*
 * Captures one session's activity at a snapshot time: who ran it and from where, its status, CPU
 * and elapsed milliseconds, memory and space allocation in kilobytes, row count and SQL text.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class TempDbactivityLogs
    {
        public long Id { get; set; }
        public DateTime SnapShotTimestamp { get; set; }
        public Guid SnapShotGuid { get; set; }
        public int SessionId { get; set; }
        public string DatabaseName { get; set; }
        public string SystemName { get; set; }
        public string ProgramName { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// The nullable fields, namely host process, memory and the four space counters, may be
        /// missing for a session and must be checked before use.
        /// </summary>
        public int? HostProcessId { get; set; }
        public string ClientInterfaceName { get; set; }
        public string Status { get; set; }
        public int CputimeMs { get; set; }
        public int TotalScheduledTimeMs { get; set; }
        public int ElapsedTimeMs { get; set; }
        public int? MemoryUsageKb { get; set; }
        public long? SpaceAllocatedForUserObjKb { get; set; }
        public long? SpaceDeallocatedForUserObjKb { get; set; }
        public long? SpaceAllocatedForInternalObjKb { get; set; }
        public long? SpaceDeallocatedForInternalObjKb { get; set; }
        public string SessionType { get; set; }
        public long RowCount { get; set; }
        public string Sqltext { get; set; }
    }
}
