/*
 * Entity row that records an IoT device serial together with its creation time, under a long Id.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public class FensaTix3DminiDetail
    {
        public long Id { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public string IoTdeviceSerial { get; set; }
    }
}
