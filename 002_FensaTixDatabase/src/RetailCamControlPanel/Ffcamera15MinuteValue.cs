/*
 * One camera's 15-minute in/out counts, including a second in/out pair, the number of minutes
 * covered, status, and numeric created and modified timestamps, with no Id member.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class Ffcamera15MinuteValue
    {
        public DateTime ValueDateTime { get; set; }
        public long CameraId { get; set; }
        public int ValueIn { get; set; }
        public int ValueOut { get; set; }
        public DateTime ValueTimestamp { get; set; }
        public int Day { get; set; }
        /// <summary>
        /// Second counting pair kept apart from ValueIn and ValueOut; the branch 15-minute class
        /// has no such pair.
        /// </summary>
        public int ValueIn2 { get; set; }
        public int ValueOut2 { get; set; }
        public int MinuteCount { get; set; }
        public string OperateStatus { get; set; }
        public long CreatedTimestamp { get; set; }
        public long ModifiedTimestamp { get; set; }

        public virtual Ffcameras Camera { get; set; }
    }
}
