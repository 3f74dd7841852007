/*
 * Holds a branch-specific original and discounted price for a product in a currency, tied by id to
 * a currency price entry.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class ProductCustomPrices
    {
        public Guid Id { get; set; }
        public Guid ProductId { get; set; }
        public string Currency { get; set; }
        public double OriginalPrice { get; set; }
        public double DiscountedPrice { get; set; }
        public long BranchId { get; set; }
        /// <summary>
        /// This is a plain Guid with no reference object, so nothing here loads or checks the
        /// matching currency price.
        /// </summary>
        public Guid ProductCurrencyPriceId { get; set; }

        public virtual Products Product { get; set; }
    }
}
