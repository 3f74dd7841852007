/*
 * Joins a user to a site group, carrying both ids and the two related objects.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class UserSiteGroupLinks
    {
        public long Id { get; set; }
        public long UserId { get; set; }
        public long SiteGroupId { get; set; }

        public virtual SiteGroups SiteGroup { get; set; }
        public virtual Users User { get; set; }
    }
}
