/*
 * Holds one reason record with its text, its creation time and an audit type string; it has no
 * behaviour.
 */
using System;

namespace FensaTix.Database.CentralServerControl
{
    public partial class ReverificationReason
    {
        public long Id { get; set; }
        public string Reason { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public string AccuracyAuditType { get; set; }
    }
}
