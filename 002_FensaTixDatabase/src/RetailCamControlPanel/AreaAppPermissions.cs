/*
 * Grants one app permission type, stored as an int, to an area and holds a reference to that area.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class AreaAppPermissions
    {
        public long Id { get; set; }

        public long AreaId { get; set; }

        public int AppPermissionType { get; set; }

        public virtual Ffareas Area { get; set; }
    }
}
