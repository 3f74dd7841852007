/*
 * Grants a configuration user group create, read, update and delete rights separately for one user
 * action, which is identified by an integer id.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class UserGroupSettings
    {
        public long Id { get; set; }
        public long ConfigurationUserGroupId { get; set; }
        public int UserActionId { get; set; }
        public bool CreateAccess { get; set; }
        public bool ReadAccess { get; set; }
        public bool UpdateAccess { get; set; }
        public bool DeleteAccess { get; set; }

        public virtual ConfigurationUserGroups ConfigurationUserGroup { get; set; }
    }
}
