/*
 * Links one area id to one camera id, with one pairing in each row.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class AreaCameraLinks
    {
        public long Id { get; set; }
        public long AreaId { get; set; }
        public long CameraId { get; set; }
    }
}
