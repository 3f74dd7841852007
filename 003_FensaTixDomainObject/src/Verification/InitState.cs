/*
 * Starting state of the verification state machine: it reports InitState, and of the four
 * transitions only ToVerify acts, swapping the context's state for a fresh VerifyingState.
 */
namespace FensaTix.DomainObject.Verification
{
    class InitState : VerificationState
    {
        public override VerificationStatus GetStatus()
        {
            return VerificationStatus.InitState;
        }

        public override void ToVerify(VerificationContext context)
        {
            context.State = new VerifyingState();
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
