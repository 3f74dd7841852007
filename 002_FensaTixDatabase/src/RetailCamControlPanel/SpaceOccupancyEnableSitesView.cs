/*
 * Flat row holding an optional branch id and a branch topic name.
 */
#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class SpaceOccupancyEnableSitesView
    {
        public long? BranchId { get; set; }
        public string BranchTopicName { get; set; }
    }
}
