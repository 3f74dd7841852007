/*
 * Describes one manufacturing bill of materials entry: the product, then a component with its
 * type, variant, quantity, prefix and refurbishment flag. Two attribute lists are built from
 * BomListDetail.
 */
using System.Collections.Generic;

namespace FensaTix.DomainObject.ViewModel
{
    public class ManufacturingBomListDetails
    {
        public long ProductId { get; set; }
        public string ProductName { get; set; }
        public int ComponentType { get; set; }
        public string ComponentName { get; set; }
        public string Variant { get; set; }
        /// <summary>
        /// A float, so fractional quantities such as 0.5 fit.
        /// </summary>
        public float Quantity { get; set; }
        public string Prefix { get; set; }
        public bool IsRefurbishment { get; set; }
        /// <summary>
        /// Attributes and ProductAttributes share the BomListDetail shape. Each entry carries its
        /// own ProductId, so an attribute can be traced to its product.
        /// </summary>
        public List<BomListDetail> Attributes { get; set; }
        public List<BomListDetail> ProductAttributes { get; set; }
    }

    public class BomListDetail
    {
        public long ID { get; set; }
        public string Name { get; set; }
        public string AttributeTitle { get; set; }
        public long ProductId { get; set; }
    }
}
