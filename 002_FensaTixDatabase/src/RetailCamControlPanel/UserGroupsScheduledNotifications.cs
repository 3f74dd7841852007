/*
 * Joins a user group to a scheduled notification; it has no id of its own, only the two ids and
 * the related objects.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class UserGroupsScheduledNotifications
    {
        public long UserGroupsId { get; set; }
        public long ScheduledNotificationsId { get; set; }

        public virtual ScheduledNotifications ScheduledNotifications { get; set; }
        public virtual UserGroups UserGroups { get; set; }
    }
}
