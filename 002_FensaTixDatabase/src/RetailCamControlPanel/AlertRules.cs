/*
 * Describes an alert rule with its timing and activity settings and three child collections, which
 * the constructor fills with empty HashSet instances so a new rule can take children at once.
 */
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class AlertRules
    {
        /// <summary>
        /// Starting with empty sets lets Add work right after construction instead of throwing on
        /// null; the public setters can still replace the sets with null.
        /// </summary>
        public AlertRules()
        {
            NotificationAlerts = new HashSet<NotificationAlerts>();
            RuleTriggerConditions = new HashSet<RuleTriggerConditions>();
            ThresholdMetricRules = new HashSet<ThresholdMetricRules>();
        }

        public long Id { get; set; }
        public string Name { get; set; }
        public int Type { get; set; }
        public int Event { get; set; }
        public int TimeToTrigger { get; set; }
        public int RealertTime { get; set; }
        public bool IsDeleted { get; set; }
        public long CompanyId { get; set; }
        public bool IsActive { get; set; }
        public int AlertType { get; set; }

        public virtual ICollection<NotificationAlerts> NotificationAlerts { get; set; }
        public virtual ICollection<RuleTriggerConditions> RuleTriggerConditions { get; set; }
        public virtual ICollection<ThresholdMetricRules> ThresholdMetricRules { get; set; }
    }
}
