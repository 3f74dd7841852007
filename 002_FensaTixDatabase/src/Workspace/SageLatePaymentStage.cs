/*
 * Pairs a long Id with a StageType text, nothing else.
 */
#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class SageLatePaymentStage
    {
        public long Id { get; set; }
        public string StageType { get; set; }
    }
}
