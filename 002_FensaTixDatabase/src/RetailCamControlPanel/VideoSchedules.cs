/*
 * Holds the results for one camera and person type under a video schedule, namely the four true
 * and false positive and negative counts plus an accuracy value that is stored and not computed
 * from those counts.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class VideoSchedules
    {
        public long RowId { get; set; }
        public long VideoScheduleId { get; set; }
        public double Accuracy { get; set; }
        public int CameraId { get; set; }
        public int CountingType { get; set; }
        public int FalseNegative { get; set; }
        public int FalsePositive { get; set; }
        public int TrueNegative { get; set; }
        public int TruePositive { get; set; }
        public int PersonTypeId { get; set; }

        public virtual FfvideoSchedules VideoSchedule { get; set; }
    }
}
