/*
 * Links a user id to a site group id on one server, which is named by a server GUID string.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class AllServerUserSiteGroupLinks
    {
        public long Id { get; set; }
        public string ServerGuid { get; set; }
        public long UserId { get; set; }
        public long SiteGroupId { get; set; }
    }
}
