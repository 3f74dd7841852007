/*
 * Describes a product build order: what to make, how many, by when, and the bill of materials as
 * BomVM lines.
 */
using FensaTix.FFCEnum;
using System;
using System.Collections.Generic;

namespace FensaTix.DomainObject.ViewModel
{
    public class BomVM
    {
        public string ProductName { get; set; }
        public long ProductId { get; set; }
        public string Variant { get; set; }
        /// <summary>
        /// A double, so fractional quantities are allowed.
        /// </summary>
        public double Quantity { get; set; }
        public string Prefix { get; set; }
    }

    public class ProductBomVM
    {
        public string ManufacturingCode { get; set; } // Factory Code
        public string DisplayName { get; set; } // Chipset
        public double QtyToProduce { get; set; }
        public long Progression { get; set; }
        public DateTime ExpectedDate { get; set; }
        /// <summary>
        /// Starts as null until assigned.
        /// </summary>
        public List<BomVM> BomList { get; set; }
    }
}
