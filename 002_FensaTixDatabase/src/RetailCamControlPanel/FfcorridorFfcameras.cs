/*
 * Links one corridor to one camera by both ids and holds a navigation reference to each.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class FfcorridorFfcameras
    {
        public long FfcorridorId { get; set; }
        public long FfcameraId { get; set; }

        public virtual Ffcameras Ffcamera { get; set; }
        public virtual Ffcorridors Ffcorridor { get; set; }
    }
}
