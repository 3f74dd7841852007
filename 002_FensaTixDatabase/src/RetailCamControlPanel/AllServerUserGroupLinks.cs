/*
 * Links a user id to a configuration user group id on one server, which is named by a server GUID
 * string.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class AllServerUserGroupLinks
    {
        public long Id { get; set; }
        public string ServerGuid { get; set; }
        public long UserId { get; set; }
        public long ConfigurationUserGroupId { get; set; }
    }
}
