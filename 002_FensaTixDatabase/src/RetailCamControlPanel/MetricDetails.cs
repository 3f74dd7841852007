/*
 * Has the same fields as MetricDetail but a long Id, so only this class can hold ids above
 * 2,147,483,647.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class MetricDetails
    {
        public long Id { get; set; }
        public string MetricCode { get; set; }
        public string MetricName { get; set; }
        public string ReferenceKey { get; set; }
        public string MetricDescription { get; set; }
        public string HeroicGuideLink { get; set; }
        public string MetricOutputFormat { get; set; }
    }
}
