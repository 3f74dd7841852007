/*
 * Ties a metric code to an alert rule, with granularity and monitor condition kept as integer
 * codes and the target threshold kept as text.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class ThresholdMetricRules
    {
        public long Id { get; set; }
        public string MetricCode { get; set; }
        public int Granularity { get; set; }
        public int MonitorCondition { get; set; }
        public string TargetThreshold { get; set; }
        public long AlertRuleId { get; set; }
        public virtual AlertRules AlertRule { get; set; }
    }
}
