/*
 * One occupancy reading per metric code, type and type id at a given minute, with status text and
 * three integer occupancy counts.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class MinuteOccupancyValues
    {
        public long Id { get; set; }
        public string MetricCode { get; set; }
        public int Type { get; set; }
        public string TypeId { get; set; }
        public DateTime ValueDateTime { get; set; }
        /// <summary>
        /// Despite its name, this holds a DateTime rather than a number.
        /// </summary>
        public DateTime ValueTimestamp { get; set; }
        public string OperateStatus { get; set; }
        public int Occupancy { get; set; }
        public int PreCountOccupancy { get; set; }
        public int PlcountOccupancy { get; set; }
    }
}
