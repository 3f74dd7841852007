/*
 * Carries an account's id, name and email address between layers.
 */
namespace FensaTix.DomainObject.ViewModel
{
    public class UserAccountVM
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string EmailAddress { get; set; }
    }
}
