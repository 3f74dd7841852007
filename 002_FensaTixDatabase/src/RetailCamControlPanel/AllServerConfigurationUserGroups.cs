/*
 * Describes a configuration user group per server and company with a hierarchy level and
 * soft-delete state.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class AllServerConfigurationUserGroups
    {
        public long Id { get; set; }
        public string ServerGuid { get; set; }
        public long CompanyId { get; set; }
        public string UserGroupName { get; set; }
        public int Hierarchy { get; set; }
        /// <summary>
        /// IsDeleted and DeletedDateTime are set independently, so a deleted group may still have a
        /// null deletion time.
        /// </summary>
        public bool IsDeleted { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public DateTime? DeletedDateTime { get; set; }
        public DateTime? UpdatedDateTime { get; set; }
        public long ConfigurationUserGroupId { get; set; }
    }
}
