/*
 * Weekly operating hours for one Day of a branch, with a day-off flag; AreaId is a plain,
 * non-nullable number with no area reference.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class FfbranchOperatingHours
    {
        public long Id { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public int Day { get; set; }
        public long BranchId { get; set; }
        /// <summary>
        /// When true, StartTime and EndTime are still present because they are non-nullable
        /// DateTime values.
        /// </summary>
        public bool IsDayOff { get; set; }
        public long AreaId { get; set; }

        public virtual Ffbranches Branch { get; set; }
    }
}
