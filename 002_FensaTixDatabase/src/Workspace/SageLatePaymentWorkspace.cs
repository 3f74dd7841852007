/*
 * Holds the follow-up state of one account keyed by AccountRef: stage, category, assignee, remarks
 * and due and update times.
 */
using System;

#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class SageLatePaymentWorkspace
    {
        public long Id { get; set; }
        public string AccountRef { get; set; }
        public long? Stage { get; set; }
        public long? Category { get; set; }
        public DateTime? NextActionDueDate { get; set; }
        public string Remarks { get; set; }
        public DateTime? LastUpdated { get; set; }
        /// <summary>
        /// Typed as a nullable DateTime, so it holds a point in time, not a count of days.
        /// </summary>
        public DateTime? DaysFromFirstOverdue { get; set; }
        public long? Assignee { get; set; }
    }
}
