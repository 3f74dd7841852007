/*
 * Stores one camera's counts under Fifteen, Thirty and Over for a timestamp and Day, with CameraId
 * and the Camera reference set independently.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class FfcameraWifiThresValues
    {
        public long Id { get; set; }
        public DateTime ValueTimestamp { get; set; }
        public DateTime ValueDateTime { get; set; }
        public int Fifteen { get; set; }
        public int Thirty { get; set; }
        public int Over { get; set; }
        public int Day { get; set; }
        public long CameraId { get; set; }

        public virtual Ffcameras Camera { get; set; }
    }
}
