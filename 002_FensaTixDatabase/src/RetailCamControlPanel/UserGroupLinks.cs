/*
 * Joins a user to a configuration user group, carrying both ids and the two related objects.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class UserGroupLinks
    {
        public long Id { get; set; }
        public long UserId { get; set; }
        public long ConfigurationUserGroupId { get; set; }

        public virtual ConfigurationUserGroups ConfigurationUserGroup { get; set; }
        public virtual Users User { get; set; }
    }
}
