/*
 * Holds a message for one user with its type and time. A null ReadDateTime means no read time has
 * been set.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class Notifications
    {
        public Guid Id { get; set; }
        public string MessageContent { get; set; }
        public DateTime NotificationDateTime { get; set; }
        public int NotificationType { get; set; }
        public long UserId { get; set; }
        public DateTime? ReadDateTime { get; set; }
    }
}
