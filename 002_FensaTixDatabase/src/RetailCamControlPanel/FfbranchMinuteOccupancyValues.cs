/*
 * Per-minute occupancy for a branch, with the same fields as the car and staff classes plus a
 * StaffOccupancy count.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class FfbranchMinuteOccupancyValues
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
        /// <summary>
        /// Extra field only in this class; the separate staff minute class also holds an Occupancy
        /// value.
        /// </summary>
        public int StaffOccupancy { get; set; }
    }
}
