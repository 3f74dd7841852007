/*
 * Holds one lock row: an integer key, an unsigned numeric lock flag, an optional grant time and a
 * holder string.
 */
using System;

namespace FensaTix.Database.Remark
{
    public class Databasechangeloglock
    {
        public int Id { get; set; }
        public ulong Locked { get; set; }
        public DateTime? Lockgranted { get; set; }
        public string Lockedby { get; set; }
    }
}
