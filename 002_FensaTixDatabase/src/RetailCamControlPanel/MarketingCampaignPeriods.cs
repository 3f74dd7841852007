/*
 * Holds the date range, optional time window, recurrence and comparison periods for one campaign.
 * The class has no Id of its own, so MarketingCampaignId is its only key-like field.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class MarketingCampaignPeriods
    {
        public Guid MarketingCampaignId { get; set; }
        public DateTime CampaignStartDate { get; set; }
        public DateTime CampaignEndDate { get; set; }
        public bool IsSpecificTime { get; set; }
        public DateTime SpecificStartTime { get; set; }
        public DateTime SpecificEndTime { get; set; }
        public int CampaignRecurrence { get; set; }
        public int ComparisonPeriodBefore { get; set; }
        public int ComparisonPeriodAfter { get; set; }

        public virtual MarketingCampaigns MarketingCampaign { get; set; }
    }
}
