/*
 * A chat user with a name and a string UserId separate from the long FfchatUserId, plus device
 * details, registration time and an admin flag.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class FfchatUsers
    {
        public long FfchatUserId { get; set; }
        public string Name { get; set; }
        public string UserId { get; set; }
        public string DeviceId { get; set; }
        public int DeviceType { get; set; }
        public long RegistrationTime { get; set; }
        public bool IsAdmin { get; set; }
    }
}
