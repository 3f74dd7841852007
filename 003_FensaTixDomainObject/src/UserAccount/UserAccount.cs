/*
 * Base user account with protected identity fields. The list and count methods are virtual and
 * return null or zero by default, so subclasses must override them to supply real data.
 */
using FensaTix.DomainObject.Device;
using FensaTix.DomainObject.Notification;
using FensaTix.DomainObject.ViewModel;
using FensaTix.Repository;
using FensaTix.Utility.ViewModel;

namespace FensaTix.DomainObject.UserAccount
{
    public class UserAccount
    {
        protected string EmailAddress { get; set; }
        protected long Id { get; set; }
        protected string Name { get; set; }

        public UserAccount()
        {
        }

        /// <summary>
        /// Only the Id is copied from the view model; EmailAddress and Name stay null.
        /// </summary>
        public UserAccount(UserAccountVM userAccountVM)
        {
            this.Id = userAccountVM.Id;
        }

        /// <summary>
        /// Callers must handle a null result when a subclass does not override this.
        /// </summary>
        public virtual PagedResponse<Notification.Notification> GetNotificationList(long limit, long offset)
        {
            return null;
        }

        public virtual long GetUnreadNotificationCount()
        {
            return 0;
        }

        public virtual PagedResponse<Device.Device> GetDeviceList(long limit, long offset, string manufacturingOrderNumber)
        {
            return null;
        }
    }
}
