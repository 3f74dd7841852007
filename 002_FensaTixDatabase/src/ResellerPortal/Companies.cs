/*
 * A reseller portal company with a code, a name, a soft-delete flag, its last update time, and the
 * user groups that belong to it.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.ResellerPortal
{
    public class Companies
    {
        public Companies()
        {
            // Starting the collection empty lets code add groups to a new company without first
            // checking it for null.
            UserGroups = new HashSet<UserGroups>();
        }

        public long Id { get; set; }
        public string CompanyCode { get; set; }
        public string CompanyName { get; set; }
        public bool IsDeleted { get; set; }
        public DateTime UpdatedDateTime { get; set; }

        public virtual ICollection<UserGroups> UserGroups { get; set; }
    }
}
