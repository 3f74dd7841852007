/*
 * Flags, per database, whether a firmware version string is active; DatabaseGuid is stored as
 * text, not as a Guid.
 */
using System;

namespace FensaTix.Database.CentralServerControl
{
    public class AllServerCounterFirmwareReleaseStatus
    {
        public Guid RowId { get; set; }
        public string DatabaseGuid { get; set; }
        public string Version { get; set; }
        public bool Active { get; set; }
    }
}
