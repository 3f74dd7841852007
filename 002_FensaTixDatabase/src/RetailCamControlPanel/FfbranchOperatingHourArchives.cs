/*
 * A saved copy of one operating-hours entry with its own CreatedDateTime, linked to the branch
 * only by BranchId.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class FfbranchOperatingHourArchives
    {
        public long Id { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public int Day { get; set; }
        public bool IsDayOff { get; set; }
        public long BranchId { get; set; }
        public DateTime CreatedDateTime { get; set; }
    }
}
