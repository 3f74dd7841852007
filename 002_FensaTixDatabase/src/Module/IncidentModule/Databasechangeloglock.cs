/*
 * Locked is a ulong that remarkContext maps to a bit(1) column, so it holds 0 or 1.
 */
using System;

namespace FensaTix.Database.Module.IncidentModule
{
    public class Databasechangeloglock
    {
        public int Id { get; set; }
        public ulong Locked { get; set; }
        public DateTime? Lockgranted { get; set; }
        public string Lockedby { get; set; }
    }
}
