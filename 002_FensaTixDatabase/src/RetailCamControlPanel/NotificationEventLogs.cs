/*
 * Logs one event against a notification message by Guid, with an int type, a string type id and a
 * long breach value.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class NotificationEventLogs
    {
        public Guid Id { get; set; }
        public int Type { get; set; }
        public string TypeId { get; set; }
        public Guid NotificationMessageId { get; set; }
        public long BreachValue { get; set; }

        public virtual NotificationMessages NotificationMessage { get; set; }
    }
}
