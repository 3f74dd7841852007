/*
 * Defines a company's named custom field. It is owned by a user, flagged through IsDeleted, and
 * connected to templates and to per-product values through two child collections.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class EslCustomFields
    {
        /// <summary>
        /// Both collections start as empty HashSets, so callers can add children to a new field
        /// without a null check; a HashSet also keeps a second Add of the same object from creating
        /// a duplicate entry.
        /// </summary>
        public EslCustomFields()
        {
            this.EslCustomFieldTemplateLinks = new HashSet<EslCustomFieldTemplateLinks>();
            this.EslCustomFieldValues = new HashSet<EslCustomFieldValues>();
        }

        public long Id { get; set; }
        public long CompanyId { get; set; }
        public string CustomFieldName { get; set; }
        public bool IsDeleted { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public DateTime? LastUpdatedDateTime { get; set; }
        public long UserId { get; set; }

        public virtual Users User { get; set; }
        public virtual ICollection<EslCustomFieldTemplateLinks> EslCustomFieldTemplateLinks { get; set; }
        public virtual ICollection<EslCustomFieldValues> EslCustomFieldValues { get; set; }
    }
}
