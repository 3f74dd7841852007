/*
 * Maps a device serial and server to a profile id. IotDeviceType is a string here but a long in
 * DeviceSupportDetails.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class DeviceProfileDetails
    {
        public long Id { get; set; }
        public string ServerGuid { get; set; }
        public string DeviceSerial { get; set; }
        public string IotDeviceType { get; set; }
        public string DeviceProfileId { get; set; }
    }
}
