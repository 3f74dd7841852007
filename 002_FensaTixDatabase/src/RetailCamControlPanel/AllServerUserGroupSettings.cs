/*
 * Holds the create, read, update and delete flags that one configuration user group has for one
 * user action id on a given server.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class AllServerUserGroupSettings
    {
        public long Id { get; set; }
        public long ConfigurationUserGroupId { get; set; }
        public string ServerGuid { get; set; }
        public int UserActionId { get; set; }
        public bool CreateAccess { get; set; }
        public bool ReadAccess { get; set; }
        public bool UpdateAccess { get; set; }
        public bool DeleteAccess { get; set; }
    }
}
