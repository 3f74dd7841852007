/*
 * Stores the predicted result and trigger type for one frame number of a video schedule, both kept
 * as text.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class VideoScheduleDatas
    {
        public long RowId { get; set; }
        public long VideoScheduleId { get; set; }
        public long FrameNumber { get; set; }
        public string PredictedResult { get; set; }
        public string TriggerType { get; set; }

        public virtual FfvideoSchedules VideoSchedule { get; set; }
    }
}
