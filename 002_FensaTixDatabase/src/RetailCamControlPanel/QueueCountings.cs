/*
 * Records a camera's serve and queue times at an integer timestamp and a DateTime.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class QueueCountings
    {
        public long Id { get; set; }
        public int Timestamp { get; set; }
        public DateTime DateTime { get; set; }
        public float ServeTime { get; set; }
        public float QueueTime { get; set; }
        /// <summary>
        /// An int, unlike the float ServeTime, so this value holds whole numbers only.
        /// </summary>
        public int LastServeTime { get; set; }
        public long CameraId { get; set; }
    }
}
