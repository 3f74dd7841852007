/*
 * Holds one staff schedule entry with its start, end and total wage; StartDateTime is not checked
 * against EndDateTime, and Type, Day and IsOffDay may be null.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class ActualStaffSchedules
    {
        public long Id { get; set; }
        public long StaffId { get; set; }
        public System.DateTime StartDateTime { get; set; }
        public System.DateTime EndDateTime { get; set; }
        public int? Type { get; set; }
        public int? Day { get; set; }
        public bool? IsOffDay { get; set; }
        public long CompanyId { get; set; }
        public long SiteId { get; set; }
        public double TotalWage { get; set; }
    }
}
