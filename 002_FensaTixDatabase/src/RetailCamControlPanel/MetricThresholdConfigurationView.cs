/*
 * A flat threshold row with no Id, holding metric code and threshold index keys, count mode,
 * company, definition, value and type id.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class MetricThresholdConfigurationView
    {
        /// <summary>
        /// MetricMonitoringListView carries a field with this same name.
        /// </summary>
        public string MetricCodeThresholdIndexGranularity { get; set; }
        public string CountMode { get; set; }
        public string MetricCodeCountModeThresholdIndexGranularity { get; set; }
        public string ThresholdIndex { get; set; }
        public long CompanyId { get; set; }
        public string ThresholdDefinition { get; set; }
        public double ThresholdValue { get; set; }
        public string TypeId { get; set; }
    }
}
