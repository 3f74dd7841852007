/*
 * Describes a metric by code, name, reference key, description, guide link and output format; it
 * has the same fields as MetricDetails except for the int Id.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class MetricDetail
    {
        public int Id { get; set; }
        public string MetricCode { get; set; }
        public string MetricName { get; set; }
        public string ReferenceKey { get; set; }
        public string MetricDescription { get; set; }
        public string HeroicGuideLink { get; set; }
        public string MetricOutputFormat { get; set; }
    }
}
