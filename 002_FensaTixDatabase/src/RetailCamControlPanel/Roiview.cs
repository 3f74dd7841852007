/*
 * Flat row that pairs a RoiId with a CameraId and an AreaId, plus whether it is in a line and its
 * line number.
 */
#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class Roiview
    {
        public long AreaId { get; set; }
        public long CameraId { get; set; }
        public bool IsInLine { get; set; }
        public int LineNumber { get; set; }
        public int RoiId { get; set; }
    }
}
