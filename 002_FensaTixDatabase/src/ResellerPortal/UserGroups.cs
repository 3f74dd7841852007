/*
 * A company's user group: name, numeric type, deletion flag, created, deleted and updated times,
 * the owning company, and collections of its user links and settings.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.ResellerPortal
{
    public class UserGroups
    {
        /// <summary>
        /// Both collections start empty, so callers can add links or settings without checking for
        /// null first.
        /// </summary>
        public UserGroups()
        {
            UserGroupLinks = new HashSet<UserGroupLinks>();
            UserGroupSettings = new HashSet<UserGroupSettings>();
        }

        public long Id { get; set; }
        public string UserGroupName { get; set; }
        public int UserGroupType { get; set; }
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
