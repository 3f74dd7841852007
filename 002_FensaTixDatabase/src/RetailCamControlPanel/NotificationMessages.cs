/*
 * Holds message content and its time under a Guid, and owns the event logs and per-user links that
 * point back to it through NotificationMessageId.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class NotificationMessages
    {
        /// <summary>
        /// Both child sets start empty, so a new message can take children without null checks.
        /// </summary>
        public NotificationMessages()
        {
            NotificationEventLogs = new HashSet<NotificationEventLogs>();
            NotificationUserLinks = new HashSet<NotificationUserLinks>();
        }

        public Guid Id { get; set; }
        public string MessageContent { get; set; }
        public DateTime NotificationDateTime { get; set; }

        public virtual ICollection<NotificationEventLogs> NotificationEventLogs { get; set; }
        public virtual ICollection<NotificationUserLinks> NotificationUserLinks { get; set; }
    }
}
