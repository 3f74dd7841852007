/*
 * Defines a tag template with its size, model, colour mode, layout JSON and design-tool data. It
 * belongs to a user and a company code, is flagged through IsDeleted, and is reachable from its
 * tags and custom field links.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class Esltemplates
    {
        public Esltemplates()
        {
            // Both collections start empty, so a new template can take links and tags without a
            // null check.
            this.EslCustomFieldTemplateLinks = new HashSet<EslCustomFieldTemplateLinks>();
            this.EslTags = new HashSet<EslTags>();
        }

        public System.Guid Id { get; set; }
        public string Name { get; set; }
        public string TagSize { get; set; }
        public string TemplateJsonObject { get; set; }
        public string CompanyCode { get; set; }
        public string EslModel { get; set; }
        public Nullable<System.DateTime> LastUpdatedDateTime { get; set; }
        public long UserId { get; set; }
        public int ColourDisplay { get; set; }
        public bool IsDeleted { get; set; }
        public string EslDesignToolData { get; set; }
        public Nullable<int> UsageType { get; set; }

        public virtual Users User { get; set; }
        public virtual ICollection<EslCustomFieldTemplateLinks> EslCustomFieldTemplateLinks { get; set; }
        public virtual ICollection<EslTags> EslTags { get; set; }
    }
}
