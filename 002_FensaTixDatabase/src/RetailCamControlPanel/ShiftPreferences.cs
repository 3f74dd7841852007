/*
 * Named shift for a company at some granularity, with start and end times and a ShiftId held as
 * text.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class ShiftPreferences
    {
        public long Id { get; set; }
        public long CompanyId { get; set; }
        public int GranularityType { get; set; }
        public string GranularityId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// These are full DateTime values, and nothing here checks that EndTime comes after
        /// StartTime.
        /// </summary>
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string ShiftId { get; set; }
    }
}
