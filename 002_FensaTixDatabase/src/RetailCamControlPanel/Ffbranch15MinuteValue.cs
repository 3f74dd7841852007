/*
 * One 15-minute in/out total for a branch, with no Id member, so a row is known only by its other
 * fields; it also stores how many minutes and cameras fed the total and an aggregation status.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class Ffbranch15MinuteValue
    {
        public DateTime ValueDateTime { get; set; }
        public long BranchId { get; set; }
        public int ValueIn { get; set; }
        public int ValueOut { get; set; }
        public DateTime ValueTimestamp { get; set; }
        public string OperateStatus { get; set; }
        public int Day { get; set; }
        public int AggregationStatus { get; set; }
        /// <summary>
        /// Created and modified times are long numbers, while ValueTimestamp is a DateTime, so the
        /// two styles need different conversions.
        /// </summary>
        public long CreatedTimestamp { get; set; }
        public long ModifiedTimestamp { get; set; }
        public int MinuteCount { get; set; }
        public int CameraCount { get; set; }

        public virtual Ffbranches Branch { get; set; }
    }
}
