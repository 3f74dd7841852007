/*
 * Row in which every field is nullable, holding a time, an outside traffic count and a camera id,
 * with no key property.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public class HourTest
    {
        public DateTime? ValueDateTime { get; set; }
        public int? OutsideTraffic { get; set; }
        public int? CameraId { get; set; }
    }
}
