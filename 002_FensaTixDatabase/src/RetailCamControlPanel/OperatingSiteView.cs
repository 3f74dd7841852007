/*
 * Gives a branch's operating state: last hour end, current UTC and local times, database time zone
 * name, a day-off flag, a completion timestamp, start and end times as strings, and an int
 * CompletedDay. Each of the nullable time points can be missing independently.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class OperatingSiteView
    {
        public long BranchId { get; set; }
        public string BranchName { get; set; }
        public string BranchCode { get; set; }
        public DateTime? LastHourEndTime { get; set; }
        public DateTime? CurrentUtcTime { get; set; }
        public DateTime? CurrentLocalTime { get; set; }
        public string DbtimeZoneName { get; set; }
        public bool IsDayOff { get; set; }
        public DateTime? CompletedValueTimestamp { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public int CompletedDay { get; set; }
    }
}
