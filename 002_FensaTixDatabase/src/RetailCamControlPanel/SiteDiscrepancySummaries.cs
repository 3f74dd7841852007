/*
 * Discrepancy result for one day for one area of a site, with a percentage and a breach flag that
 * may both be null.
 */
#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class SiteDiscrepancySummaries
    {
        public long Id { get; set; }
        public long AreaId { get; set; }
        public int DayNumber { get; set; }
        public float? DiscrepancyPercentage { get; set; }
        public bool? IsBreached { get; set; }
        public long SiteId { get; set; }
    }
}
