/*
 * Defines a planning workspace that sets a campaign period against a benchmark period, and records
 * who created it and target retail figures such as sales volume, footfall, transactions and units
 * sold.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class TargetPlanningWorkspaces
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public DateTime StartCampaignPeriod { get; set; }
        public DateTime EndCampaignPeriod { get; set; }
        public DateTime StartBenchmarkPeriod { get; set; }
        public DateTime EndBenchmarkPeriod { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public long CreatedBy { get; set; }
        public double SalesVolume { get; set; }
        public double SalesConversion { get; set; }
        public double NoOfUnitsPerTransaction { get; set; }
        public int Footfall { get; set; }
        public int NoOfTransactions { get; set; }
        public int NoOfUnitsSold { get; set; }
        /// <summary>
        /// The three average fields are stored values; nothing here derives them from the totals
        /// above, so callers must keep them in step.
        /// </summary>
        public double AverageSalesVolumePerFootfall { get; set; }
        public double AverageSalesVolumePerTransaction { get; set; }
        public double AveragePricePerUnit { get; set; }
    }
}
