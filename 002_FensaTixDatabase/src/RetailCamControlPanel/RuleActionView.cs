/*
 * Flat row that joins a rule action, its trigger condition id and gateway with the fields of a
 * message template.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class RuleActionView
    {
        public long RuleActionId { get; set; }
        public long RuleTriggerConditionId { get; set; }
        public int Gateway { get; set; }
        public string Detail { get; set; }
        public string MobileAppId { get; set; }
        public string MessageTemplateId { get; set; }
        public string TemplateName { get; set; }
        /// <summary>
        /// TemplateType, EmailOutpostServerId and MessageTemplateCompanyId are nullable, so
        /// template data can be missing. RuleActionId, RuleTriggerConditionId and Gateway are
        /// non-nullable, so they always hold a value, and that value is zero if unset.
        /// </summary>
        public int? TemplateType { get; set; }
        public string TemplateContent { get; set; }
        public string EmailSubject { get; set; }
        public Guid? EmailOutpostServerId { get; set; }
        public long? MessageTemplateCompanyId { get; set; }
    }
}
