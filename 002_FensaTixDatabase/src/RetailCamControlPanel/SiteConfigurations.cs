/*
 * Key-value setting for one branch on a server, identified by a Guid and carrying its last update
 * time.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class SiteConfigurations
    {
        public Guid Id { get; set; }
        public Guid ServerGuid { get; set; }
        public long BranchId { get; set; }
        public string ConfigKey { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
        public string ConfigValue { get; set; }
    }
}
