/*
 * Hourly sighting of one device MAC and its hash at a camera, with first and last seen times as
 * longs, a day number and a status.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public class FfshopperHourlyValues
    {
        public DateTime ValueDateTime { get; set; }
        public string Mac { get; set; }
        public string HashMac { get; set; }
        public long FirstSeen { get; set; }
        public long LastSeen { get; set; }
        public int Day { get; set; }
        public int Status { get; set; }
        public long CameraId { get; set; }
    }
}
