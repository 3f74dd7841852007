/*
 * Records one product's total sales amount and quantity at one branch on one date, with references
 * to both.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class ProductDailySales
    {
        public Guid Id { get; set; }
        public Guid ProductId { get; set; }
        public long BranchId { get; set; }
        /// <summary>
        /// A DateTime, so a time of day can be stored as well, and grouping by day must use
        /// Date.Date.
        /// </summary>
        public DateTime Date { get; set; }
        public double TotalSales { get; set; }
        public int TotalQuantity { get; set; }

        public virtual Ffbranches Branch { get; set; }
        public virtual Products Product { get; set; }
    }
}
