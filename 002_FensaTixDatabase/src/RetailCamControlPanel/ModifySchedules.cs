/*
 * Holds one schedule entry for a staff member: start and end, an optional break, an optional type,
 * an off-day flag and a total wage. The nullable fields use null for unset, which is distinct from
 * false or 0.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class ModifySchedules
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
