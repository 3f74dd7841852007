/*
 * Holds one accuracy audit row per serial; SlaaccuracyAudit and ReverificationApprovalDate can be
 * null, while ReverificationCount reads as zero when unset.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class AccuracyAuditListView
    {
        public long AssigneeId { get; set; }
        public string Serial { get; set; }
        public DateTime CounterVerifiedDateTime { get; set; }
        public int? SlaaccuracyAudit { get; set; }
        public DateTime? ReverificationApprovalDate { get; set; }
        public int ReverificationCount { get; set; }
    }
}
