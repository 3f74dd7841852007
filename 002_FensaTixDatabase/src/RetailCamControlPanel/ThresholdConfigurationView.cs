/*
 * Read shape that flattens company, branch, area, widget, site group and area group together with
 * a metric threshold setting, so that each row describes one threshold and where it applies.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class ThresholdConfigurationView
    {
        public long CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string CompanyCode { get; set; }
        /// <summary>
        /// Only CompanyId and ThresholdCount are non-nullable value types; the branch, group,
        /// metric and threshold fields may be null, so readers must check them.
        /// </summary>
        public long? BranchId { get; set; }
        public string BranchName { get; set; }
        public string BranchCode { get; set; }
        /// <summary>
        /// Area and area group ids are strings, while branch and site group ids are numbers.
        /// </summary>
        public string AreaId { get; set; }
        public string AreaName { get; set; }
        public string WidgetId { get; set; }
        public long? SiteGroupId { get; set; }
        public string SiteGroupName { get; set; }
        public string AreaGroupId { get; set; }
        public string AreaGroupName { get; set; }
        public long? MetricDefinitionId { get; set; }
        public long? MetricThresholdSettingId { get; set; }
        public int? Type { get; set; }
        public string MetricCode { get; set; }
        public string ThresholdDefinition { get; set; }
        public int ThresholdCount { get; set; }
        public bool? IsDefault { get; set; }
        public double? ThresholdValue { get; set; }
        public DateTime? CreatedDateTime { get; set; }
        public DateTime? UpdatedDateTime { get; set; }
    }
}
