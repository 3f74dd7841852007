/*
 * Stores one custom field's text value for a product Guid. Only the field has a navigation
 * property; the product is referenced by id alone.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class EslCustomFieldValues
    {
        public long Id { get; set; }
        public long EslCustomFieldId { get; set; }
        public Guid ProductId { get; set; }
        public string CustomFieldValue { get; set; }

        public virtual EslCustomFields EslCustomField { get; set; }
    }
}
