/*
 * Records a state code and a remark for a device serial, with created and updated times and the
 * start and end of a collection window, all as non-nullable DateTime values.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class DevicePathmapStatus
    {
        public long Id { get; set; }
        public string DeviceSerial { get; set; }
        public DateTime CreatedUtcDateTime { get; set; }
        public DateTime UpdatedUtcDateTime { get; set; }
        public int State { get; set; }
        public string Remark { get; set; }
        public DateTime CollectionStartUtcDateTime { get; set; }
        public DateTime CollectionEndUtcDateTime { get; set; }
    }
}
