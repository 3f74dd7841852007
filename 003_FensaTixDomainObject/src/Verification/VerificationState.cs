/*
 * Base for the verification states: each subclass reports its status and decides, per trigger,
 * whether to assign a new state to the context it is handed or to do nothing.
 */
namespace FensaTix.DomainObject.Verification
{
    public abstract class VerificationState
    {

        public enum VerificationStatus
        {
            InitState = 0,
            VerifyingState = 1,
            ReverifyingState = 2,
            OnholdState = 3,
            StuckState = 4,
            DoneState = 5,
        }

        public abstract VerificationStatus GetStatus();
        
        public abstract void ToVerify(VerificationContext context);
       
        public abstract void ToStuck(VerificationContext context);

        public abstract void ToOnhold(VerificationContext context);
        
        public abstract void ToDone(VerificationContext context);

    }
}
