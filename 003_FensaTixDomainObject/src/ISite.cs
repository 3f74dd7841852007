namespace FensaTix.DomainObject
{
    /// <summary>
    /// Implemented by Site and CentralServer_VerificationSite; no caller reads either through it.
    /// </summary>
    public interface ISite
    {
    }
}
