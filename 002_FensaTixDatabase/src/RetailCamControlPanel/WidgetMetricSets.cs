/*
 * Attaches a metric id and a function name to a custom dashboard widget; the metric id has no
 * related object here.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class WidgetMetricSets
    {
        public long Id { get; set; }
        public string FunctionName { get; set; }
        public long CustomDashboardWidgetId { get; set; }
        public long MetricId { get; set; }

        public virtual CustomDashboardWidgets CustomDashboardWidget { get; set; }
    }
}
