/*
 * A staff count for a camera at a long Timestamp, identified by both a Serial string and a
 * CameraId.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class FfeposStaffHours
    {
        public long Id { get; set; }
        public string Serial { get; set; }
        public long CameraId { get; set; }
        public long Timestamp { get; set; }
        public int StaffCount { get; set; }
    }
}
