/*
 * On-hold state of the verification machine: it reports OnholdState, and only ToVerify acts,
 * moving the context to a new VerifyingState, so a held verification can resume but not jump to
 * stuck or done.
 */
namespace FensaTix.DomainObject.Verification
{
    class OnholdState : VerificationState
    {
        public override VerificationStatus GetStatus()
        {
            return VerificationStatus.OnholdState;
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
