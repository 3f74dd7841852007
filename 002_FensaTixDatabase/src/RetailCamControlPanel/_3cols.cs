/*
 * Holds a time, an outside traffic count and a camera id, all of them nullable.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class _3cols
    {
        public DateTime? ValueDateTime { get; set; }
        public int? OutsideTraffic { get; set; }
        public int? CameraId { get; set; }
    }
}
