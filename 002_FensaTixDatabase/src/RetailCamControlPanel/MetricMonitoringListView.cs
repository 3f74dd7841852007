/*
 * A flat row that joins an alert rule with its type, trigger timing, output type, metric code,
 * threshold and query text. Several fields are nullable, so a row may carry no granularity, type,
 * condition, trigger condition id, action id or gateway.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class MetricMonitoringListView
    {
        public long RuleId { get; set; }
        public string RuleName { get; set; }
        public int? Granularity { get; set; }
        /// <summary>
        /// A long? here, while MetricThresholdConfigurations.TypeId is a string, so matching the
        /// two needs a conversion.
        /// </summary>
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
        public int? MonitorCondition { get; set; }
        public string DruidQuery { get; set; }
        public long? RuleTriggerConditionId { get; set; }
        public long? RuleActionId { get; set; }
        public int? Gateway { get; set; }
        public string Detail { get; set; }
    }
}
