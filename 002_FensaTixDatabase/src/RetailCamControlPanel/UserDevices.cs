/*
 * Registers a device id and a mobile app id against an email address, with created and updated
 * times.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class UserDevices
    {
        public long Id { get; set; }
        public string EmailAddress { get; set; }
        public string DeviceId { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public DateTime UpdatedDateTime { get; set; }
        public string MobileAppId { get; set; }
    }
}
