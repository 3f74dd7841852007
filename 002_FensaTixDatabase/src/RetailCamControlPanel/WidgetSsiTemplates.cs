/*
 * Stores a company's named template content for a widget type as text, keyed by SsiTemplateId,
 * with a creation time and an optional update time.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class WidgetSsiTemplates
    {
        public long SsiTemplateId { get; set; }
        public long CompanyId { get; set; }
        public string SsiTemplateContent { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public DateTime? UpdateDateTime { get; set; }
        public string WidgetType { get; set; }
        public string SsiTemplateName { get; set; }

        public virtual Companies Company { get; set; }
    }
}
