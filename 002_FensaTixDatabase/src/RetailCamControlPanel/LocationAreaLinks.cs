/*
 * Joins one location to one area, so a location reaches many areas through several of these rows.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class LocationAreaLinks
    {
        public long Id { get; set; }
        public long LocationId { get; set; }
        public long AreaId { get; set; }

        public virtual Ffareas Area { get; set; }
        public virtual Locations Location { get; set; }
    }
}
