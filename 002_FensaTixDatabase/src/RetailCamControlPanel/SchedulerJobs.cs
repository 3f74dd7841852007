/*
 * Named scheduled job that holds its schedule as text and has an active flag.
 */
#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class SchedulerJobs
    {
        public long Id { get; set; }
        public string JobName { get; set; }
        public string JobSchedule { get; set; }
        public bool Active { get; set; }
    }
}
