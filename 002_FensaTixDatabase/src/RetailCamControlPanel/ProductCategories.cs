/*
 * Describes a company's product category, keyed by a Guid, with its timestamps, the company it
 * belongs to and the set of products in it.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class ProductCategories
    {
        /// <summary>
        /// An empty HashSet from the start means Products is not null on a newly built category.
        /// </summary>
        public ProductCategories()
        {
            Products = new HashSet<Products>();
        }

        public Guid Id { get; set; }
        public string Name { get; set; }
        public long CompanyId { get; set; }
        public DateTime? LastUpdateDateTime { get; set; }
        public DateTime? CreatedDateTime { get; set; }
        public long? EslactionLogId { get; set; }

        public virtual Companies Company { get; set; }
        public virtual ICollection<Products> Products { get; set; }
    }
}
