/*
 * A company's named message template, with its type, content and email subject, plus the
 * notification alerts that use it.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class MessageTemplates
    {
        public MessageTemplates()
        {
            // Starts empty, so alerts can be added to a new template without a null check.
            NotificationAlerts = new HashSet<NotificationAlerts>();
        }

        public Guid Id { get; set; }
        public string TemplateName { get; set; }
        public int TemplateType { get; set; }
        public string TemplateContent { get; set; }
        public string EmailSubject { get; set; }
        public Guid EmailOutpostServerId { get; set; }
        public long CompanyId { get; set; }

        public virtual Companies Company { get; set; }
        public virtual ICollection<NotificationAlerts> NotificationAlerts { get; set; }
    }
}
