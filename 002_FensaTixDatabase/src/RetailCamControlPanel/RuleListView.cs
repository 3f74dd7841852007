/*
 * Flat row that describes one rule for listing: its name, granularity and type, alert timing,
 * active and deleted flags, company, and its metric threshold and breach settings. Thresholds and
 * their units are held as text, so any numeric parsing happens in callers.
 */
#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class RuleListView
    {
        public long RuleId { get; set; }
        public string RuleName { get; set; }
        public int? Granularity { get; set; }
        public long? TypeId { get; set; }
        public string TypeName { get; set; }
        public int RuleType { get; set; }
        public int AlertRuleEvent { get; set; }
        public int TimeToTrigger { get; set; }
        public int RealertTime { get; set; }
        public bool IsDeleted { get; set; }
        public long CompanyId { get; set; }
        public bool IsActive { get; set; }
        public int AlertRuleOutputType { get; set; }
        public string MetricCode { get; set; }
        public string ObjectTypeId { get; set; }
        public string TargetThreshold { get; set; }
        public string MetricCodeThresholdIndexGranularity { get; set; }
        /// <summary>
        /// MonitorCondition, BreachingThresholdDuration, BreachingThresholdMonitorCondition and
        /// RuleTriggerConditionId are nullable and can be absent. The int alert timing fields
        /// above, such as TimeToTrigger and RealertTime, cannot be null and default to zero.
        /// </summary>
        public int? MonitorCondition { get; set; }
        public string DruidQuery { get; set; }
        public string TargetThresholdUnit { get; set; }
        public int? BreachingThresholdDuration { get; set; }
        public string BreachingThresholdUnit { get; set; }
        public int? BreachingThresholdMonitorCondition { get; set; }
        public long? RuleTriggerConditionId { get; set; }
        public int AlertType { get; set; }
    }
}
