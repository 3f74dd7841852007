/*
 * Holds one int threshold per camera id, together with the camera object for that id.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class NotificationGatewayThresholds
    {
        public long Cameraid { get; set; }
        public int TelegramThreshold { get; set; }

        public virtual Ffcameras Camera { get; set; }
    }
}
