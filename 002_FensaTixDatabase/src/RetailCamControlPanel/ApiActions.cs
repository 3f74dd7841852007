/*
 * Records an action tied to an optional video schedule, with a read flag, a numeric timestamp and
 * a reference to that schedule.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class ApiActions
    {
        public long Id { get; set; }

        public long? FfvideoScheduleId { get; set; }

        public bool IsRead { get; set; }

        public long Timestamp { get; set; }

        public virtual FfvideoSchedules FfvideoSchedule { get; set; }
    }
}
