/*
 * Join row pairing a custom field with a template, so one field can link to many templates and one
 * template to many fields.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class EslCustomFieldTemplateLinks
    {
        public long Id { get; set; }
        public long EslCustomFieldId { get; set; }
        public Guid EslTemplateId { get; set; }

        public virtual EslCustomFields EslCustomField { get; set; }
        public virtual Esltemplates EslTemplate { get; set; }
    }
}
