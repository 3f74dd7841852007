/*
 * Stores one recurring day number for a campaign, so a campaign with several days has several
 * rows.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class MarketingCampaignRecurringDays
    {
        public Guid Id { get; set; }
        public Guid MarketingCampaignId { get; set; }
        public int RecurringDay { get; set; }

        public virtual MarketingCampaigns MarketingCampaign { get; set; }
    }
}
