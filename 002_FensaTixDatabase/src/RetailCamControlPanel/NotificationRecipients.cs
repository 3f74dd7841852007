/*
 * Joins an alert to a user group by their two ids. An alert reaches several groups through several
 * such rows.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class NotificationRecipients
    {
        public long Id { get; set; }
        public long NotificationId { get; set; }
        public long UserGroupId { get; set; }

        public virtual NotificationAlerts Notification { get; set; }
        public virtual UserGroups UserGroup { get; set; }
    }
}
