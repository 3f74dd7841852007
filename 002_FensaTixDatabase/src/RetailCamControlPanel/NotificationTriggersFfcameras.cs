/*
 * Pairs one trigger with one camera by their two ids and has no Id of its own. Several rows attach
 * several cameras.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class NotificationTriggersFfcameras
    {
        public long NotificationTriggerId { get; set; }
        public long FfcameraId { get; set; }

        public virtual Ffcameras Ffcamera { get; set; }
        public virtual NotificationTriggers NotificationTrigger { get; set; }
    }
}
