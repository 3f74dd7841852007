/*
 * Access flag per user for one numbered Page, tied to a Users row through UserId and the User
 * navigation.
 */
#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public class FfpageAccesses
    {
        public long Id { get; set; }
        public long UserId { get; set; }
        public int Page { get; set; }
        public bool DefaultUserAccess { get; set; }

        public virtual Users User { get; set; }
    }
}
