namespace FensaTix.DomainObject.ViewModel
{
    /// <summary>
    /// A contact in LinkContactParam.ContactList. No member is read or set here.
    /// </summary>
    public class ContactVM
    {
    }
}
