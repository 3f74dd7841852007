/*
 * Holds one per-minute area occupancy reading with the same fields as the car and staff minute
 * classes; the area is known only through AreaId, with no object reference.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class FfareaMinuteOccupancyValues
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
