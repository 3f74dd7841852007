/*
 * Join row linking a verification study report to a video schedule, so one report can cover many
 * schedules and one schedule can appear in many reports.
 */
#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public class FfverificationStudyReportVideos
    {
        public long Id { get; set; }
        public long FfvideoScheduleId { get; set; }
        public long FfverificationStudyReportId { get; set; }

        public virtual FfverificationStudyReports FfverificationStudyReport { get; set; }
        public virtual FfvideoSchedules FfvideoSchedule { get; set; }
    }
}
