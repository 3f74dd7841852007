/*
 * Holds one email address in a user group, with its own recipient type and gateway codes; the user
 * link, granularity and data id are optional.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class UserGroupsEmails
    {
        public long Id { get; set; }
        public long UserGroupId { get; set; }
        public string Email { get; set; }
        public int RecipientType { get; set; }
        public int Gateway { get; set; }
        public long? UserId { get; set; }
        public int? Granularity { get; set; }
        public long? DataId { get; set; }

        public virtual Users User { get; set; }
        public virtual UserGroups UserGroup { get; set; }
    }
}
