/*
 * Daily figures for a branch with company and branch names and codes, counters Fc01 to Fc04,
 * outside traffic, turn-in rate, wifi counts, customer counts, dwell time, a day-off flag and
 * aggregation status.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class SiteDailyDataView
    {
        public DateTime? ValueDateTime { get; set; }
        public long CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string CompanyCode { get; set; }
        public long BranchId { get; set; }
        public string BranchName { get; set; }
        public string BranchCode { get; set; }
        public int Fc01 { get; set; }
        public int Fc02 { get; set; }
        /// <summary>
        /// Fc03 is a nullable double and Fc04 is a nullable int, so both can be absent. Fc01 and
        /// Fc02 cannot be null and default to zero.
        /// </summary>
        public double? Fc03 { get; set; }
        public int? Fc04 { get; set; }
        public int OutsideTraffic { get; set; }
        public double TurnInRate { get; set; }
        public int FifteenMinWifiCount { get; set; }
        public int ThirteenMinWifiCount { get; set; }
        public int OverWifiCount { get; set; }
        public int NewCustomer { get; set; }
        public int WeeklyCustomer { get; set; }
        public int MonthlyCustomer { get; set; }
        public double AverageDwellTime { get; set; }
        public int? Day { get; set; }
        public bool IsDayOff { get; set; }
        public int AggregationStatus { get; set; }
    }
}
