using System;

namespace FensaTix.ValueObjects
{
    /// <summary>
    /// Working copy of one weekly opening range while Site.SetOperatingHours checks and merges
    /// them.
    /// </summary>
    public class BulkBranchOperatingHour
    {
        public long BranchId { get; set; }
        public string BranchCode { get; set; }
        public long CompanyID { get; set; }
        public int Day { get; set; }
        public bool IsValid { get; set; }
        public bool IsOvernight { get; set; }
        public bool IsDayOff { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string StartTimeString { get; set; }
        public string EndTimeString { get; set; }
    }
}
