/*
 * Pairs a verification status id with a stage id; both are nullable longs.
 */
#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class VerificationStageStatusLink
    {
        public long Id { get; set; }
        public long? VerificationStatusId { get; set; }
        public long? VerificationStageId { get; set; }
    }
}
