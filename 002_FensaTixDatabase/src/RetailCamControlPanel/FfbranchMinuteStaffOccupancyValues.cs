/*
 * Per-minute staff occupancy for a branch, with the same shape as the branch car minute class.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class FfbranchMinuteStaffOccupancyValues
    {
        public long Id { get; set; }
        public long BranchId { get; set; }
        public DateTime ValueDateTime { get; set; }
        public DateTime ValueTimestamp { get; set; }
        public string OperateStatus { get; set; }
        public int Occupancy { get; set; }
        public int PreCountOccupancy { get; set; }
        public int PlcountOccupancy { get; set; }
        public bool? IsAggregated { get; set; }
    }
}
