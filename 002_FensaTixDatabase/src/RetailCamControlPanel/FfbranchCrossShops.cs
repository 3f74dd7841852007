/*
 * Counts WifiCount shoppers moving from one branch to another at a ValueDateTime; each branch end
 * has its own id and object reference.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class FfbranchCrossShops
    {
        public long Id { get; set; }
        public long ToBranch { get; set; }
        public long FromBranch { get; set; }
        public int WifiCount { get; set; }
        public DateTime ValueDateTime { get; set; }

        public virtual Ffbranches FromBranchNavigation { get; set; }
        public virtual Ffbranches ToBranchNavigation { get; set; }
    }
}
