/*
 * Lists a branch topic with start and end times as strings and an optional current local time.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class OnOperatingSpaceOccupancySiteListView
    {
        public long? BranchId { get; set; }
        public string BranchTopicName { get; set; }
        public string StartTime { get; set; }
        public DateTime? CurrentLocalTime { get; set; }
        public string EndTime { get; set; }
    }
}
