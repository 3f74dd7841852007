/*
 * One counting reading from a camera at a ValueDateTime: a Counter value plus in and out counts, a
 * Day number and a reference to the camera.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class FfcameraCountingValues
    {
        public long Id { get; set; }
        public int Counter { get; set; }
        public DateTime ValueDateTime { get; set; }
        public int ValueIn { get; set; }
        public int ValueOut { get; set; }
        public DateTime ValueTimestamp { get; set; }
        public int Day { get; set; }
        public long CameraId { get; set; }

        public virtual Ffcameras Camera { get; set; }
    }
}
