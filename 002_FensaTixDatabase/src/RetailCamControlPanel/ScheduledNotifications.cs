/*
 * Recurring notification for a company within a notification module, with short status, mode and
 * hour fields and the last send time. It owns user-group links and single-recipient mail entries.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class ScheduledNotifications
    {
        public ScheduledNotifications()
        {
            // Both sets start empty, so children can be added to a new instance directly.
            ScheduledSingleMails = new HashSet<ScheduledSingleMails>();
            UserGroupsScheduledNotifications = new HashSet<UserGroupsScheduledNotifications>();
        }

        public long Id { get; set; }
        public long NotificationCat { get; set; }
        public long CompanyId { get; set; }
        public short Status { get; set; }
        public short NotificationMode { get; set; }
        public short HoursToSend { get; set; }
        public DateTime LastSendDateTime { get; set; }

        public virtual Companies Company { get; set; }
        /// <summary>
        /// Object form of NotificationCat, typed as NotificationModules.
        /// </summary>
        public virtual NotificationModules NotificationCatNavigation { get; set; }
        public virtual ICollection<ScheduledSingleMails> ScheduledSingleMails { get; set; }
        public virtual ICollection<UserGroupsScheduledNotifications> UserGroupsScheduledNotifications { get; set; }
    }
}
