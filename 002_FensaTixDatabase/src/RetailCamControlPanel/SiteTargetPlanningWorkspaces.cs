/*
 * Target planning workspace for one branch under a company plan. It holds sales volume,
 * conversion, footfall, transactions and units sold, along with averages per footfall, per
 * transaction and per unit.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class SiteTargetPlanningWorkspaces
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public long CompanyTargetPlanningId { get; set; }
        public double Changes { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public long CreatedBy { get; set; }
        public double SalesVolume { get; set; }
        public double SalesConversion { get; set; }
        public double NoOfUnitsPerTransaction { get; set; }
        public int Footfall { get; set; }
        public int NoOfTransactions { get; set; }
        public int NoOfUnitsSold { get; set; }
        /// <summary>
        /// These averages are stored values. Nothing here derives them from the counts, so they can
        /// drift if a count changes on its own.
        /// </summary>
        public double AverageSalesVolumePerFootfall { get; set; }
        public double AverageSalesVolumePerTransaction { get; set; }
        public double AveragePricePerUnit { get; set; }
        public long BranchId { get; set; }
    }
}
