/*
 * Describes a company's product brand, with its logo path, update times and an optional product
 * count, along with the company it belongs to and the set of its products.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class ProductBrands
    {
        /// <summary>
        /// Starting Products as an empty HashSet lets callers add products without a null check,
        /// and adding the same instance twice keeps only one copy.
        /// </summary>
        public ProductBrands()
        {
            Products = new HashSet<Products>();
        }

        public long Id { get; set; }
        public string BrandName { get; set; }
        public string LogoPath { get; set; }
        public DateTime? LastUpdateDateTime { get; set; }
        public long CompanyId { get; set; }
        public DateTime CreatedDateTime { get; set; }
        /// <summary>
        /// This count is stored apart from the Products collection and is never updated from it, so
        /// the two can differ.
        /// </summary>
        public int? NumberOfProducts { get; set; }
        public string ServerDomainPath { get; set; }
        public long? EslactionLogId { get; set; }

        public virtual Companies Company { get; set; }
        public virtual ICollection<Products> Products { get; set; }
    }
}
