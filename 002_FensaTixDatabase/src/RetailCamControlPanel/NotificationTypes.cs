/*
 * Describes a notification type through name, type and details strings. A null
 * NotificationTriggersId leaves it unattached to any trigger.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class NotificationTypes
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public string Details { get; set; }
        public long? NotificationTriggersId { get; set; }

        public virtual NotificationTriggers NotificationTriggers { get; set; }
    }
}
