/*
 * Trigger condition for an alert rule, holding an event code and detail text and owning the
 * RuleActions that run under it.
 */
using System.Collections.Generic;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class RuleTriggerConditions
    {
        public RuleTriggerConditions()
        {
            // Starts the collection empty rather than null, so actions can be added to a new
            // instance straight away.
            RuleActions = new HashSet<RuleActions>();
        }

        public long Id { get; set; }
        public long RuleId { get; set; }
        public int Event { get; set; }
        public string Detail { get; set; }

        /// <summary>
        /// This navigation is typed as AlertRules, not Rules.
        /// </summary>
        public virtual AlertRules Rule { get; set; }
        public virtual ICollection<RuleActions> RuleActions { get; set; }
    }
}
