/*
 * Describes one company product, with its serial, barcode, prices, unit, promotion text and a QR
 * code link. Optional ids point to a brand and a category, and references and collections link the
 * product to its company, tags, currency prices, custom prices and daily sales. The constructor
 * starts every collection empty so callers can add to them at once. Prices are doubles, and any
 * per-currency or per-branch price sits in the related collections and not in Price itself.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class Products
    {
        /// <summary>
        /// Each of the four collections starts as an empty HashSet, so none of them is null on a
        /// new product and adding the same instance twice keeps one copy.
        /// </summary>
        public Products()
        {
            EslTags = new HashSet<EslTags>();
            ProductCurrencyPrices = new HashSet<ProductCurrencyPrices>();
            ProductCustomPrices = new HashSet<ProductCustomPrices>();
            ProductDailySales = new HashSet<ProductDailySales>();
        }

        public Guid Id { get; set; }
        public string ProductSerial { get; set; }
        public string Name { get; set; }
        public double Price { get; set; }
        public long CompanyId { get; set; }
        /// <summary>
        /// Category and brand ids are nullable, so a product may have neither, and then
        /// ProductCategory or ProductBrand can be null too.
        /// </summary>
        public Guid? ProductCategoryId { get; set; }
        public string Description { get; set; }
        public long? ProductBrandId { get; set; }
        public string ProductBarcode { get; set; }
        public string Unit { get; set; }
        /// <summary>
        /// Nothing here checks that DiscountedPrice is at or below Price.
        /// </summary>
        public double DiscountedPrice { get; set; }
        public string ProductPromotionHeader { get; set; }
        public double UnitNumber { get; set; }
        public string QrcodeLink { get; set; }
        public DateTime? LastUpdateDateTime { get; set; }
        public DateTime? CreatedDateTime { get; set; }
        /// <summary>
        /// Holds JSON as raw text; this class never parses or validates it.
        /// </summary>
        public string EslmiscJson { get; set; }
        public long? EslactionLogId { get; set; }

        public virtual Companies Company { get; set; }
        public virtual ProductBrands ProductBrand { get; set; }
        public virtual ProductCategories ProductCategory { get; set; }
        public virtual ICollection<EslTags> EslTags { get; set; }
        public virtual ICollection<ProductCurrencyPrices> ProductCurrencyPrices { get; set; }
        public virtual ICollection<ProductCustomPrices> ProductCustomPrices { get; set; }
        public virtual ICollection<ProductDailySales> ProductDailySales { get; set; }
    }
}
