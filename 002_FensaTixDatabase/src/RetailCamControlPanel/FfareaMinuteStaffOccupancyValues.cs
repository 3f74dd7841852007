/*
 * Holds one per-minute staff occupancy reading for an area, with the same shape as the car and
 * general minute classes, so changes to one usually need to be mirrored in the others.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class FfareaMinuteStaffOccupancyValues
    {
        public long Id { get; set; }
        public long AreaId { get; set; }
        public DateTime ValueDateTime { get; set; }
        public DateTime ValueTimestamp { get; set; }
        public string OperateStatus { get; set; }
        public int Occupancy { get; set; }
        public int PreCountOccupancy { get; set; }
        public int PlcountOccupancy { get; set; }
        public bool? IsAggregated { get; set; }
    }
}
