/*
 * Builds a UserAccount from its view model and returns it as dynamic, so callers bind members at
 * runtime.
 */
using FensaTix.DomainObject.ViewModel;

namespace FensaTix.DomainObject.UserAccount.Factory
{
    public static class UserAccountFactory
    {
        public static dynamic CreateInstance(UserAccountVM userAccountVM)
        {
            return new UserAccount(userAccountVM);
        }
    }
}
