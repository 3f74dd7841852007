/*
 * A named campaign with one period object and collections of recurring days and sites.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class MarketingCampaigns
    {
        public MarketingCampaigns()
        {
            // The collections start empty, while MarketingCampaignPeriods is a single reference
            // that stays null until assigned, so one campaign has at most one period object.
            MarketingCampaignRecurringDays = new HashSet<MarketingCampaignRecurringDays>();
            MarketingCampaignSites = new HashSet<MarketingCampaignSites>();
        }

        public Guid Id { get; set; }
        public string CampaignName { get; set; }

        public virtual MarketingCampaignPeriods MarketingCampaignPeriods { get; set; }
        public virtual ICollection<MarketingCampaignRecurringDays> MarketingCampaignRecurringDays { get; set; }
        public virtual ICollection<MarketingCampaignSites> MarketingCampaignSites { get; set; }
    }
}
