namespace FensaTix.DomainObject.ViewModel
{
    /// <summary>
    /// The config part of LDAPInfo. No member is read or set here.
    /// </summary>
    public class LDAPConfig
    {
    }
}
