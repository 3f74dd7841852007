/*
 * One health analysis result for a typed target and metric, with an optional score, an analysis
 * time and an event window whose end may be null.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class SiteHealthChecks
    {
        public long Id { get; set; }
        public int Type { get; set; }
        public string TypeId { get; set; }
        public string MetricCode { get; set; }
        public int AnalyzeType { get; set; }
        public double? Score { get; set; }
        public DateTime EventOccuredDateTime { get; set; }
        public DateTime? EventEndDateTime { get; set; }
        public DateTime AnalyzeDateTime { get; set; }
    }
}
