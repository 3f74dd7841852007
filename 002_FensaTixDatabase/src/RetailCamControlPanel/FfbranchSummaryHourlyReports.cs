/*
 * One branch's hourly summary of traffic, turn-in rate, zone and heat-map figures, a second in/out
 * pair, sales measures and aggregation state.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class FfbranchSummaryHourlyReports
    {
        public long Id { get; set; }
        public DateTime ValueDateTime { get; set; }
        public int OutsideTraffic { get; set; }
        public int ValueIn { get; set; }
        public int ValueOut { get; set; }
        /// <summary>
        /// A float, while the daily report uses double for the same measure, so values may lose
        /// precision when the two are combined.
        /// </summary>
        public float TurnInRate { get; set; }
        public int Day { get; set; }
        /// <summary>
        /// A numeric timestamp kept beside ValueDateTime; nothing here keeps the two in step.
        /// </summary>
        public long Timestamp { get; set; }
        public int ZoneCouting { get; set; }
        public int HeatMapStay { get; set; }
        public int HeatMapPassBy { get; set; }
        public float HeatMapAvgDwell { get; set; }
        /// <summary>
        /// A second in/out pair stored beside ValueIn and ValueOut, as the camera 15-minute class
        /// also does.
        /// </summary>
        public int ValueIn2 { get; set; }
        public int ValueOut2 { get; set; }
        public long BranchId { get; set; }
        public int TransactionCount { get; set; }
        public double SalesAmount { get; set; }
        public double AverageAmount { get; set; }
        public double SalesConversion { get; set; }
        public int IsAggregated { get; set; }
        public int AggregationStatus { get; set; }

        public virtual Ffbranches Branch { get; set; }
    }
}
