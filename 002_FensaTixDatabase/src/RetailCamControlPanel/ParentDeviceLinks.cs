/*
 * Links a camera to a parent camera by id, with Sequence for ordering and a creation time; nothing
 * here stops duplicate or self links.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class ParentDeviceLinks
    {
        public long Id { get; set; }
        public long CameraId { get; set; }
        public long ParentCameraId { get; set; }
        public int Sequence { get; set; }
        public DateTime CreatedUtcDateTime { get; set; }
    }
}
