/*
 * Defines an alert with a name, company, rule, optional message template, an int gateway, an
 * output action and a soft-delete flag. The user groups that receive it are reached through
 * NotificationRecipients rows.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class NotificationAlerts
    {
        /// <summary>
        /// The recipient set starts empty, so callers can add to it without a null check. The
        /// HashSet compares entities by reference, because none of them override Equals.
        /// </summary>
        public NotificationAlerts()
        {
            NotificationRecipients = new HashSet<NotificationRecipients>();
        }

        public long Id { get; set; }
        public string Name { get; set; }
        public long CompanyId { get; set; }
        public long RuleId { get; set; }
        public Guid? MessageTemplateId { get; set; }
        public int Gateway { get; set; }
        public string OutputAction { get; set; }
        public bool IsDeleted { get; set; }

        public virtual MessageTemplates MessageTemplate { get; set; }
        public virtual AlertRules Rule { get; set; }
        public virtual ICollection<NotificationRecipients> NotificationRecipients { get; set; }
    }
}
