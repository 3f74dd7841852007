/*
 * Pairs a long Id with a Category text label, nothing more.
 */
#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class CustomerMeetingLoadCategory
    {
        public long Id { get; set; }
        public string Category { get; set; }
    }
}
