/*
 * Links a branch to a site group, with a create time, an optional update time and a deleted flag.
 * Branch and SiteGroup are the object forms of the two ids.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class SiteGroupLinks
    {
        public long Id { get; set; }
        public long SiteGroupId { get; set; }
        public long BranchId { get; set; }
        public DateTime CreateDateTime { get; set; }
        public DateTime? UpdateDateTime { get; set; }
        public bool IsDeleted { get; set; }

        public virtual Ffbranches Branch { get; set; }
        public virtual SiteGroups SiteGroup { get; set; }
    }
}
