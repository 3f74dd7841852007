/*
 * Stores one value and counter for a camera at a given time and day, with CameraId and a Camera
 * reference set independently.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class FfcameraWifiValues
    {
        public long Id { get; set; }
        public int Counter { get; set; }
        public DateTime ValueDateTime { get; set; }
        public int Value { get; set; }
        public DateTime ValueTimestamp { get; set; }
        public int Day { get; set; }
        public long CameraId { get; set; }

        public virtual Ffcameras Camera { get; set; }
    }
}
