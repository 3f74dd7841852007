/*
 * Defines a profile by key and name for an int entity type, with a long category and a VisibleIn
 * string.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class EntityProfiles
    {
        public long Id { get; set; }
        public string ProfileKey { get; set; }
        public long Category { get; set; }
        public string ProfileName { get; set; }
        public string VisibleIn { get; set; }
        public int EntityType { get; set; }
    }
}
