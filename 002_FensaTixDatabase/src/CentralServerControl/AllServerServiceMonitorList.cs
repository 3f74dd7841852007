/*
 * Holds the monitoring settings and last known state of one service, including its address, type,
 * expected online response, down count, offline threshold, message channel details, sync flags and
 * optional access token. ModuleGuid links the row to an AllServer, which is reachable through
 * ModuleGu.
 */
using System;

namespace FensaTix.Database.CentralServerControl
{
    public partial class AllServerServiceMonitorList
    {
        public Guid ServiceId { get; set; }
        public string DatabaseGuid { get; set; }
        public Guid ModuleGuid { get; set; }
        public bool IsThirdPartySoftware { get; set; }
        public string Type { get; set; }
        public string ServiceName { get; set; }
        public string ServiceUrl { get; set; }
        public long ProjectType { get; set; }
        public long DownCount { get; set; }
        public string OnlineRespondValue { get; set; }
        public bool NeedMonitor { get; set; }
        public DateTime LastHeartBeat { get; set; }
        public string ErrorMessage { get; set; }
        public long ServiceOfflineThreshold { get; set; }
        public string SendMessageChannelDetails { get; set; }
        public bool IsUsingDefaultSendMessageChannelDetails { get; set; }
        public bool IsUsingRcmhbapi { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public DateTime UpdatedDateTime { get; set; }
        public bool SyncToClientServer { get; set; }
        public DateTime LastSyncToClientServer { get; set; }
        public string JsonPathSyntax { get; set; }
        public bool RequiredAuthentication { get; set; }
        /// <summary>
        /// RequiredAuthentication and AccessToken are separate properties, and nothing here ties
        /// the flag to whether a token is present.
        /// </summary>
        public string AccessToken { get; set; }

        /// <summary>
        /// This is declared virtual so that a data layer can override it, for example to load the
        /// related AllServer on access; this declaration never fills it from ModuleGuid.
        /// </summary>
        public virtual AllServer ModuleGu { get; set; }
    }
}
