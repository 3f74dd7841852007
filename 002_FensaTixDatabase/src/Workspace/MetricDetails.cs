/*
 * Carries exactly the same seven properties, with the same names and types, as MetricDetail in
 * this namespace.
 */
#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class MetricDetails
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
