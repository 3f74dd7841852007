/*
 * Holds one row of per-camera counting data: a camera name, a counter, in and out values, two
 * timestamps and a day number.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class ObvaZoView
    {
        public string CameraName { get; set; }
        public int Counter { get; set; }
        public DateTime ValueDateTime { get; set; }
        public int ValueIn { get; set; }
        public int ValueOut { get; set; }
        public DateTime ValueTimestamp { get; set; }
        public int Day { get; set; }
    }
}
