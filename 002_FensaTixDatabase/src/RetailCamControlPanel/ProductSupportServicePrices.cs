/*
 * Holds a price for a product type under one service plan.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class ProductSupportServicePrices
    {
        public long Id { get; set; }
        public int ProductType { get; set; }
        /// <summary>
        /// A decimal, unlike the double prices elsewhere, so amounts such as 0.10 are stored
        /// exactly.
        /// </summary>
        public decimal Price { get; set; }
        public long ServicePlanId { get; set; }
    }
}
