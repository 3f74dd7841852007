/*
 * Defines an admin account that is built from the same view model as the base account and creates
 * its own camera repository when constructed.
 */
using FensaTix.DomainObject.ViewModel;
using FensaTix.Repository;
using FensaTix.Utility;
using System.Collections.Generic;

namespace FensaTix.DomainObject.UserAccount
{
    public class Admin : UserAccount
    {
        private List<UserAccount> CustomerList { get; set; }

        private FfcameraRepository FfcameraRepository { get; set; }

        public Admin(UserAccountVM userAccountVM) : base(userAccountVM)
        {
            FfcameraRepository = new FfcameraRepository();
        }
    }
}
