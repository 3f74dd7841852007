/*
 * Stores one key and value pair for a product; nothing here stops the same FieldKey being repeated
 * for a product.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class ProductCustomizableFields
    {
        public long Id { get; set; }
        public string FieldKey { get; set; }
        public string FieldValue { get; set; }
        public Guid ProductId { get; set; }
    }
}
