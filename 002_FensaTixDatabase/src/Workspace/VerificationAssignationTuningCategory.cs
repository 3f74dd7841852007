/*
 * Pairs an int Id with a TuningCategory label string.
 */
#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class VerificationAssignationTuningCategory
    {
        public int Id { get; set; }
        public string TuningCategory { get; set; }
    }
}
