/*
 * Records one camera reading with in, out and outside-traffic counts, two DateTime values, a long
 * Timestamp, a Day number and a patch status string. None of the time fields is derived from
 * another.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class FfcameraValues
    {
        public DateTime ValueDateTime { get; set; }
        public long CameraId { get; set; }
        public int OutsideTraffic { get; set; }
        public int ValueIn { get; set; }
        public int ValueOut { get; set; }
        public DateTime ValueTimestamp { get; set; }
        public long Timestamp { get; set; }
        public int Day { get; set; }
        public string PatchStatus { get; set; }

        public virtual Ffcameras Camera { get; set; }
    }
}
