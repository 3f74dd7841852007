/*
 * Names a notification module with its scheduled notifications. Active is an int rather than a
 * bool, so values other than 0 and 1 can be stored.
 */
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class NotificationModules
    {
        public NotificationModules()
        {
            ScheduledNotifications = new HashSet<ScheduledNotifications>();
        }

        public long Id { get; set; }
        public string NotificationName { get; set; }
        public int Active { get; set; }

        public virtual ICollection<ScheduledNotifications> ScheduledNotifications { get; set; }
    }
}
