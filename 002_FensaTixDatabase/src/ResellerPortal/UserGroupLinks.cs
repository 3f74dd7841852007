/*
 * Links a user id to a group id and holds the matching group object.
 */
namespace FensaTix.Database.ResellerPortal
{
    public class UserGroupLinks
    {
        public long Id { get; set; }
        public long UserId { get; set; }
        public long UserGroupId { get; set; }

        public virtual UserGroups UserGroup { get; set; }
    }
}
