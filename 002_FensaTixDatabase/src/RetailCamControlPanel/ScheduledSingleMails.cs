/*
 * One email address attached to a scheduled email and, optionally, to a scheduled notification.
 */
#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class ScheduledSingleMails
    {
        public long Id { get; set; }
        public long ScheduledEmailId { get; set; }
        /// <summary>
        /// Nullable, unlike ScheduledEmailId, so the notification link is optional.
        /// </summary>
        public long? ScheduledNotificationsId { get; set; }
        public string Email { get; set; }

        public virtual ScheduledEmails ScheduledEmail { get; set; }
        public virtual ScheduledNotifications ScheduledNotifications { get; set; }
    }
}
