/*
 * Hourly maximum staff occupancy for a branch, linked only by BranchId; unlike the minute classes
 * it has no IsAggregated flag.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class FfbranchHourlyMaxStaffOccupancyValues
    {
        public long Id { get; set; }
        public long BranchId { get; set; }
        public DateTime ValueDateTime { get; set; }
        public DateTime ValueTimestamp { get; set; }
        public string OperateStatus { get; set; }
        public int Occupancy { get; set; }
        public int PreCountOccupancy { get; set; }
        public int PlcountOccupancy { get; set; }
    }
}
