/*
 * Hourly counters for a branch with company and branch names and codes, Fc01 and Fc02, outside
 * traffic, turn-in rate, a day number, a day-off flag and aggregation status.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class SiteHourlyDataView
    {
        public DateTime ValueDateTime { get; set; }
        public long CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string CompanyCode { get; set; }
        public long BranchId { get; set; }
        public string BranchName { get; set; }
        public string BranchCode { get; set; }
        public int Fc01 { get; set; }
        public int Fc02 { get; set; }
        public int OutsideTraffic { get; set; }
        /// <summary>
        /// A float here, while the daily views use double for the same field.
        /// </summary>
        public float TurnInRate { get; set; }
        public int Day { get; set; }
        public bool IsDayOff { get; set; }
        public int AggregationStatus { get; set; }
    }
}
