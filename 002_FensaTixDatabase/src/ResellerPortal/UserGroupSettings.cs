/*
 * Records whether one user action id is accessible for one user group and holds that group object.
 */
namespace FensaTix.Database.ResellerPortal
{
    public class UserGroupSettings
    {
        public long Id { get; set; }
        public long UserGroupId { get; set; }
        public int UserActionId { get; set; }
        public bool Accessible { get; set; }

        public virtual UserGroups UserGroup { get; set; }
    }
}
