namespace FensaTix.DomainObject.Verification
{
    /// <summary>
    /// Type of Device.VerificationObject. No member is read through it.
    /// </summary>
    public interface IVerification
    {
    }
}
