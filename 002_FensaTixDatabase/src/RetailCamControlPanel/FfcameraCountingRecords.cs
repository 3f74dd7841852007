/*
 * Marks when counting started for a camera, stored both as a DateTime and as a long; nothing here
 * keeps the two equal.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class FfcameraCountingRecords
    {
        public long Id { get; set; }
        public DateTime StartDateTime { get; set; }
        public long StartDateTimeInt { get; set; }
        public int Day { get; set; }
        public long CameraId { get; set; }

        public virtual Ffcameras Camera { get; set; }
    }
}
