/*
 * Suggested shift for a staff member with a start and an end, an optional break, an optional type
 * and off-day flag, and the total wage.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class SuggestedSchedules
    {
        public long Id { get; set; }
        public long StaffId { get; set; }
        public DateTime StartDateTime { get; set; }
        public DateTime EndDateTime { get; set; }
        public DateTime? BreakStartTime { get; set; }
        public DateTime? BreakEndTime { get; set; }
        public int? Type { get; set; }
        public bool? IsOffDay { get; set; }
        public double TotalWage { get; set; }
    }
}
