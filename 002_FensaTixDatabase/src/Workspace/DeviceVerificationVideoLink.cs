/*
 * Links a video id to one device, identified by the ServerGuid and DeviceSerial pair, with its own
 * int Id.
 */
#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class DeviceVerificationVideoLink
    {
        public string ServerGuid { get; set; }
        public string DeviceSerial { get; set; }
        public long VideoId { get; set; }
        public int Id { get; set; }
    }
}
