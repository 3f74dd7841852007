/*
 * Pairs an int Id with a Qualification label string.
 */
#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class VerificationAssignationQualification
    {
        public int Id { get; set; }
        public string Qualification { get; set; }
    }
}
