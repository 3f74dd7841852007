/*
 * Holds one per-minute car occupancy reading for an area, tied to that area only by the AreaId
 * number, with three independent int counts and a nullable IsAggregated flag.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class FfareaMinuteCarOccupancyValues
    {
        public long Id { get; set; }
        public long AreaId { get; set; }
        public DateTime ValueDateTime { get; set; }
        public DateTime ValueTimestamp { get; set; }
        public string OperateStatus { get; set; }
        public int Occupancy { get; set; }
        public int PreCountOccupancy { get; set; }
        public int PlcountOccupancy { get; set; }
        /// <summary>
        /// Nullable, so a row can be true, false or null, and any reader must choose how to treat
        /// null.
        /// </summary>
        public bool? IsAggregated { get; set; }
    }
}
