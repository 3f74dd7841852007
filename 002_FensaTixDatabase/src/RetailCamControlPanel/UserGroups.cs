/*
 * Defines a company's named group, with gateway and recipient type codes, linked to its
 * notification recipients, its member emails and its scheduled notifications.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class UserGroups
    {
        /// <summary>
        /// Starts all three collections empty so callers can add items without a null check.
        /// </summary>
        public UserGroups()
        {
            NotificationRecipients = new HashSet<NotificationRecipients>();
            UserGroupsEmails = new HashSet<UserGroupsEmails>();
            UserGroupsScheduledNotifications = new HashSet<UserGroupsScheduledNotifications>();
        }

        public long Id { get; set; }
        public string Name { get; set; }
        public long CompanyId { get; set; }
        public DateTime DateChanged { get; set; }
        public int Gateway { get; set; }
        public int RecipientType { get; set; }

        public virtual ICollection<NotificationRecipients> NotificationRecipients { get; set; }
        public virtual ICollection<UserGroupsEmails> UserGroupsEmails { get; set; }
        public virtual ICollection<UserGroupsScheduledNotifications> UserGroupsScheduledNotifications { get; set; }
    }
}
