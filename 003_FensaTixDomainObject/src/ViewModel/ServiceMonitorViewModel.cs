/*
 * Two models share this namespace block. MessageTemplateVM names a template with its type, content
 * and email subject. ServiceMonitorListVM is one monitored service's record: its URL, expected
 * online response, heartbeat, down count and offline threshold. It also holds message channel
 * settings and optional authentication.
 */
using System;

namespace FensaTix.DomainObject.ViewModel
{
    public class MessageTemplateVM
    {
        public string TemplateName { get; set; }
        /// <summary>
        /// Nullable, so a template may carry no type.
        /// </summary>
        public FFCEnum.MessageTemplateType? TemplateType { get; set; }
        public string TemplateContent { get; set; }
        public string EmailSubject { get; set; }
    }

    public class ServiceMonitorListVM
    {
        public Guid ModuleGuid { get; set; }
        public bool IsThirdPartySoftware { get; set; }
        public string Type { get; set; }
        public string ServiceName { get; set; }
        public string ServiceUrl { get; set; }
        public long ProjectType { get; set; }
        public long DownCount { get; set; }
        public string OnlineRespondValue { get; set; }
        public bool NeedMonitor { get; set; }
        /// <summary>
        /// Non-nullable, so before any heartbeat is written this field reads DateTime.MinValue, as
        /// do the created and updated times.
        /// </summary>
        public DateTime LastHeartBeat { get; set; }
        public string ErrorMessage { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public DateTime UpdatedDateTime { get; set; }
        public long ServiceOfflineThreshold { get; set; }
        public string SendMessageChannelDetails { get; set; }
        public bool IsUsingDefaultSendMessageChannelDetails { get; set; }
        public bool IsUsingRcmhbapi { get; set; }
        /// <summary>
        /// A JSON path expression kept as a plain string. Nothing here checks that it parses.
        /// </summary>
        public string JsonPathSyntax { get; set; }
        public bool RequiredAuthentication { get; set; }
        /// <summary>
        /// Kept beside RequiredAuthentication. The type does not require a token to be present when
        /// that flag is true.
        /// </summary>
        public string AccessToken { get; set; }
    }

}
