/*
 * Sets how a camera is used for queues, with a soft-delete flag and time and a reference to the
 * camera.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class QueueUsageSettings
    {
        public long Id { get; set; }
        public long CameraId { get; set; }
        public int QueueUsageType { get; set; }
        /// <summary>
        /// Deletion only sets this flag and DeletedDateTime, so readers must filter out deleted
        /// rows.
        /// </summary>
        public bool IsDeleted { get; set; }
        public DateTime? DeletedDateTime { get; set; }

        public virtual Ffcameras Camera { get; set; }
    }
}
