/*
 * Rule definition with text params and metadata, its company, creator, status and application. It
 * owns its RuleEngineActions, and each of them links back by RuleId.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class Rules
    {
        public Rules()
        {
            // Set to an empty set so a new rule can take actions without a null check. The public
            // setter can still replace it.
            RuleEngineActions = new HashSet<RuleEngineActions>();
        }

        public long Id { get; set; }
        public string Name { get; set; }
        public int RuleType { get; set; }
        public string Params { get; set; }
        public bool IsActive { get; set; }
        public long CompanyId { get; set; }
        public string MetaData { get; set; }
        /// <summary>
        /// Nothing here sets or checks DateTime.Kind, so callers must keep the value in UTC, as the
        /// name states.
        /// </summary>
        public DateTime CreatedUtcDateTime { get; set; }
        public string CreatedByUserEmail { get; set; }
        public string Status { get; set; }
        public string Application { get; set; }

        public virtual ICollection<RuleEngineActions> RuleEngineActions { get; set; }
    }
}
