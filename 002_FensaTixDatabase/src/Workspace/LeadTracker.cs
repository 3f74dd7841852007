/*
 * Counts follow-up attempts for one lead: second-email and call counters, each with an optional
 * time, plus a call assignee and category.
 */
using System;

#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class LeadTracker
    {
        public long Id { get; set; }
        public long LeadId { get; set; }
        public int SecondEmailAttempt { get; set; }
        public int CallAttempt { get; set; }
        public string CallAssignee { get; set; }
        public int? Category { get; set; }
        public DateTime? SecondEmailAttemptDateTime { get; set; }
        public DateTime? CallAttemptDateTime { get; set; }
    }
}
