/*
 * Holds the current verification state and forwards each trigger to it, passing itself so the
 * state object can replace State; whether a trigger changes anything depends entirely on the
 * current state class.
 */
namespace FensaTix.DomainObject.Verification
{
    public class VerificationContext
    {
        public VerificationState state;

        public VerificationContext(VerificationState state)
        {
            State = state;
        }

        public VerificationState State
        {
            get { return state; }
            set { state = value; }
        }

        /// <summary>
        /// Throws NullReferenceException if the context was built with a null state, as do the
        /// other three triggers.
        /// </summary>
        public virtual void StartVerify()
        {
            state.ToVerify(this);
        }

        public virtual void SLAExpired()
        {
            state.ToStuck(this);
        }

        public virtual void OnholdVerification()
        {
            state.ToOnhold(this);
        }

        public virtual void CompletedVerification()
        {
            state.ToDone(this);
        }


    }
}
