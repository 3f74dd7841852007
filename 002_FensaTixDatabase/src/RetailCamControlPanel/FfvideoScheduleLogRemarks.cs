/*
 * Timestamped remark on one video schedule that records the in and out counts at that moment,
 * linked through FfvideoScheduleId.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public class FfvideoScheduleLogRemarks
    {
        public long Id { get; set; }
        public long FfvideoScheduleId { get; set; }
        public DateTime LogRemarkDateTime { get; set; }
        public int CountIn { get; set; }
        public int CountOut { get; set; }
        public string Remark { get; set; }

        public virtual FfvideoSchedules FfvideoSchedule { get; set; }
    }
}
