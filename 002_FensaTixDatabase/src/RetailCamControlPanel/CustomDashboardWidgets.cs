/*
 * Data record for one dashboard widget: size and x/y placement as longs, HTML and CSS text, an
 * optional report link and date range, custom metric settings, content and soft-delete details.
 * The constructor gives WidgetMetricSets an empty HashSet, so a new instance can take added sets
 * without a null check.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel {
    public class CustomDashboardWidgets {
        public CustomDashboardWidgets() {
            WidgetMetricSets = new HashSet<WidgetMetricSets>();
        }

        public long Id {get;set;}
        public string WidgetName {get;set;}
        public string WidgetFunctionName {get;set;}
        public long WidgetWidth {get;set;}
        public long WidgetHeight {get;set;}
        public long UserId {get;set;}
        public string WidgetCssclasses {get;set;}
        public string WidgetHtmltag {get;set;}
        public long WidgetX {get;set;}
        public long WidgetY {get;set;}
        public long WidgetPagePlacement {get;set;}
        public string WidgetController {get;set;}
        /// <summary>
        /// ReportId and the widget date range are nullable, so a widget with no report or no fixed
        /// range holds null there.
        /// </summary>
        public long? ReportId {get;set;}
        public DateTime? WidgetDateRangeStart {get;set;}
        public DateTime? WidgetDateRangeEnd {get;set;}
        public bool IsCustomMetricWidget {get;set;}
        public string CustomMetric1FunctionName {get;set;}
        public string CustomMetric2FunctionName {get;set;}
        public string CustomMetricGoalFunctionName {get;set;}
        public int CustomMetricGoalValue {get;set;}
        public int DataSettingsLevel {get;set;}
        public string OverrideDataId {get;set;}
        public int OverrideDataIdtype {get;set;}
        public string WidgetContent {get;set;}
        public string WidgetId {get;set;}
        /// <summary>
        /// IsDeleted goes with WidgetDeleteDateTime and DeleteUserId. DeleteUserId is a plain long
        /// and stays 0 until set.
        /// </summary>
        public bool IsDeleted {get;set;}
        public DateTime? WidgetDeleteDateTime {get;set;}
        public long DeleteUserId {get;set;}
        public string PlywoodPayload {get;set;}
        public string TurniloPreviewContent {get;set;}
        public string CustomReportGuid {get;set;}

        public virtual ICollection<WidgetMetricSets> WidgetMetricSets {get;set;}
    }
}
