/*
 * Stores a named string setting, along with the triggers whose NotificationSettingsId refers to
 * it.
 */
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class NotificationSettings
    {
        public NotificationSettings()
        {
            NotificationTriggers = new HashSet<NotificationTriggers>();
        }

        public long Id { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }

        public virtual ICollection<NotificationTriggers> NotificationTriggers { get; set; }
    }
}
