/*
 * A company's user group with a name and Hierarchy level, holding its user links and settings; the
 * constructor starts both collections empty.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class ConfigurationUserGroups
    {
        public ConfigurationUserGroups()
        {
            UserGroupLinks = new HashSet<UserGroupLinks>();
            UserGroupSettings = new HashSet<UserGroupSettings>();
        }

        public long Id { get; set; }
        public string UserGroupName { get; set; }
        public int Hierarchy { get; set; }
        /// <summary>
        /// IsDeleted and DeletedDateTime are separate; setting the flag neither stamps the date nor
        /// removes the group or its links.
        /// </summary>
        public bool IsDeleted { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public DateTime? DeletedDateTime { get; set; }
        public DateTime? UpdatedDateTime { get; set; }
        public long CompanyId { get; set; }

        public virtual Companies Company { get; set; }
        public virtual ICollection<UserGroupLinks> UserGroupLinks { get; set; }
        public virtual ICollection<UserGroupSettings> UserGroupSettings { get; set; }
    }
}
