/*
 * Holds one product's original and discounted price in a given currency, flagged if it applies at
 * company level.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class ProductCurrencyPrices
    {
        public Guid Id { get; set; }
        public Guid ProductId { get; set; }
        public string Currency { get; set; }
        /// <summary>
        /// Both prices are doubles, so decimal amounts carry binary rounding, and 0.1 + 0.2 gives
        /// 0.30000000000000004.
        /// </summary>
        public double OriginalPrice { get; set; }
        public double DiscountedPrice { get; set; }
        public bool IsCompanyLevel { get; set; }

        public virtual Products Product { get; set; }
    }
}
