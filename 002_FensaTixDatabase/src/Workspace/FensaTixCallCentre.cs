/*
 * Records one call against an opportunity: int codes for type, status and assignee, a remark, a
 * required creation time and an optional done time.
 */
using System;

#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class FensaTixCallCentre
    {
        public long Id { get; set; }
        public int OpportunityId { get; set; }
        public int CallType { get; set; }
        public int CallStatus { get; set; }
        public DateTime? UtcCallDoneDate { get; set; }
        public int Assignee { get; set; }
        public string Remark { get; set; }
        public DateTime UtcCreatedDateTime { get; set; }
    }
}
