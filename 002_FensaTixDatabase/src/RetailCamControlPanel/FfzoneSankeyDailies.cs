/*
 * Daily Wi-Fi count between two zones of a branch within a numbered Batch.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public class FfzoneSankeyDailies
    {
        public long Id { get; set; }
        public long BranchId { get; set; }
        public long ZoneIdA { get; set; }
        public long ZoneIdB { get; set; }
        public int Batch { get; set; }
        public int WifiCount { get; set; }
        public DateTime DateTime { get; set; }

        public virtual Ffbranches Branch { get; set; }
        /// <summary>
        /// Two navigations point to the same Ffzones type, matched through ZoneIdA and ZoneIdB to
        /// the two inverse collections on Ffzones.
        /// </summary>
        public virtual Ffzones ZoneIdANavigation { get; set; }
        public virtual Ffzones ZoneIdBNavigation { get; set; }
    }
}
