/*
 * Daily traffic figures for one branch of a company: in and out counts, outside traffic, turn-in
 * rate and an optional average occupancy.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class SiteDailyData
    {
        /// <summary>
        /// Nullable, so a row can lack its date. CompanyId is also nullable, but BranchId is not.
        /// </summary>
        public DateTime? ValueDateTime { get; set; }
        public long? CompanyId { get; set; }
        public string CompanyCode { get; set; }
        public string CompanyName { get; set; }
        public long BranchId { get; set; }
        public string BranchName { get; set; }
        public string BranchCode { get; set; }
        public int ValueIn { get; set; }
        public int ValueOut { get; set; }
        public int OutsideTraffic { get; set; }
        public double TurnInRate { get; set; }
        public int? AverageOccupancy { get; set; }
    }
}
