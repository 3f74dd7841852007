/*
 * Pairs an int Id with a Readiness label string.
 */
#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class VerificationAssignationReadiness
    {
        public int Id { get; set; }
        public string Readiness { get; set; }
    }
}
