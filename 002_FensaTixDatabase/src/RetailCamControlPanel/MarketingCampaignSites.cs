/*
 * Assigns one branch to a campaign, so a campaign that runs at several branches has one row per
 * branch.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class MarketingCampaignSites
    {
        public Guid Id { get; set; }
        public Guid MarketingCampaignId { get; set; }
        public long BranchId { get; set; }

        public virtual Ffbranches Branch { get; set; }
        public virtual MarketingCampaigns MarketingCampaign { get; set; }
    }
}
