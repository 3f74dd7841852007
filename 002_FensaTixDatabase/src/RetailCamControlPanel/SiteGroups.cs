/*
 * Named group of sites for a company, with a setting value, flags for specific settings, default
 * and deleted, and create and update times. It owns branch links and user links.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class SiteGroups
    {
        public SiteGroups()
        {
            // Both link sets start empty, so a new group can take links directly.
            SiteGroupLinks = new HashSet<SiteGroupLinks>();
            UserSiteGroupLinks = new HashSet<UserSiteGroupLinks>();
        }

        public long Id { get; set; }
        public string SiteGroupName { get; set; }
        public string SettingValue { get; set; }
        public bool IsSpecificSettings { get; set; }
        public DateTime CreateDateTime { get; set; }
        public DateTime? UpdatedDateTime { get; set; }
        public long CompanyId { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsDefault { get; set; }

        public virtual ICollection<SiteGroupLinks> SiteGroupLinks { get; set; }
        public virtual ICollection<UserSiteGroupLinks> UserSiteGroupLinks { get; set; }
    }
}
