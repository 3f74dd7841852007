/*
 * Stores a first-seen value, a ranking and an entrance flag for each MAC address and branch; both
 * numbers are nullable and may be left unset.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class MacSeenRank
    {
        public long Id { get; set; }
        public string Mac { get; set; }
        public long? FirstSeen { get; set; }
        public long? Ranking { get; set; }
        public bool IsEntrance { get; set; }
        public long BranchId { get; set; }
        public DateTime? Valuedatetime { get; set; }
    }
}
