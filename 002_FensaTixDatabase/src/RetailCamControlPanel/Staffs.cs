/*
 * Staff member of a company with a name, username, employee id, shift preference, working hour
 * limits, and an optional wage, site and active flag.
 */
#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class Staffs
    {
        public long Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public long CompanyId { get; set; }
        public string UserName { get; set; }
        public long ShiftPreferenceId { get; set; }
        public int MaxWorkingHour { get; set; }
        /// <summary>
        /// Nothing here checks MinWorkingHour against MaxWorkingHour.
        /// </summary>
        public int MinWorkingHour { get; set; }
        public string EmployeeId { get; set; }
        public double? Wage { get; set; }
        public long? SiteId { get; set; }
        public bool? IsActive { get; set; }
    }
}
