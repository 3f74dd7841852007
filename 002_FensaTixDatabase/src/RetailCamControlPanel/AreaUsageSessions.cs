/*
 * Records one usage session of an area, with optional start and end times and a duration stored as
 * an int.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class AreaUsageSessions
    {
        public long SessionId { get; set; }
        public long AreaId { get; set; }
        public DateTime? SessionStartDateTime { get; set; }
        public DateTime? SessionEndDateTime { get; set; }
        public int SessionDuration { get; set; }
    }
}
