/*
 * Verifying state of the machine: it reports VerifyingState and ignores every transition, so a
 * context that reaches it stays there through all four triggers.
 */
namespace FensaTix.DomainObject.Verification
{
    class VerifyingState : VerificationState
    {
        public override VerificationStatus GetStatus()
        {
            return VerificationStatus.VerifyingState;
        }

        public override void ToVerify(VerificationContext context)
        {
        }

        public override void ToStuck(VerificationContext context)
        {
        }

        public override void ToOnhold(VerificationContext context)
        {
        }

        public override void ToDone(VerificationContext context)
        {
        }
    }
}
