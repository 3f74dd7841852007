/*
 * One branch's daily summary: in/out and outside traffic, turn-in rate, Wi-Fi dwell bands, new and
 * returning customers, average dwell, sales figures, target, aggregation state and cross-shopping
 * counts.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class FfbranchSummaryDailyReports
    {
        public long Id { get; set; }
        /// <summary>
        /// Stored as a long rather than a DateTime, unlike the hourly report's ValueDateTime, so
        /// callers must convert it themselves.
        /// </summary>
        public long Date { get; set; }
        public long BranchId { get; set; }
        public int ValueIn { get; set; }
        public int ValueOut { get; set; }
        public int OutsideTraffic { get; set; }
        /// <summary>
        /// A stored double, not computed here from ValueIn or OutsideTraffic, so it can disagree
        /// with them if only one side is changed.
        /// </summary>
        public double TurnInRate { get; set; }
        public int FifteenMinWifiCount { get; set; }
        public int ThirteenMinWifiCount { get; set; }
        public int OverWifiCount { get; set; }
        public int NewCustomer { get; set; }
        public int WeeklyCustomer { get; set; }
        public int MonthlyCustomer { get; set; }
        public double AverageDwellTime { get; set; }
        public string PatchStatus { get; set; }
        public int TransactionCount { get; set; }
        public double SalesAmount { get; set; }
        public double AverageAmount { get; set; }
        public double SalesConversion { get; set; }
        /// <summary>
        /// An int here, while the minute classes use bool? for a field with the same name, so the
        /// two kinds of rows cannot be compared directly.
        /// </summary>
        public int IsAggregated { get; set; }
        public int SalesTarget { get; set; }
        public int AggregationStatus { get; set; }
        public int CrossOneCustomer { get; set; }
        public int CrossTwoCustomer { get; set; }
        public int CrossThreeCustomer { get; set; }
        public int CrossMoreCustomer { get; set; }

        public virtual Ffbranches Branch { get; set; }
    }
}
