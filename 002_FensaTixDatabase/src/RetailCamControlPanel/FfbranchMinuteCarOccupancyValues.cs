/*
 * Per-minute car occupancy for a whole branch; it matches the area car class except that BranchId
 * replaces AreaId.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class FfbranchMinuteCarOccupancyValues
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
