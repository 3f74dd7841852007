/*
 * Plain data class with no logic that holds one call as settable properties. The three nullable
 * DateTime values stay null until set, so a call need not have a done, created or updated time.
 */
using System;

namespace FensaTix.Database.Module.IncidentModule
{
    public class Call
    {
        public long Id { get; set; }
        public int OpportunityId { get; set; }
        public int CallType { get; set; }
        public int CallStatus { get; set; }
        public DateTime? UtcCallDoneDate { get; set; }
        public DateTime? UtcCreatedDateTime { get; set; }
        public DateTime? UtcUpdatedDateTime { get; set; }
        public int Assignee { get; set; }
        public string Remark { get; set; }
        public string IncidentId { get; set; }
    }
}
