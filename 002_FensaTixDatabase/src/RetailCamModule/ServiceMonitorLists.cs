using System;

namespace FensaTix.Database.RetailCamModule
{
    public class ServiceMonitorLists
    {
        public Guid ServiceId { get; set; }
        public DateTime CreationDateTime { get; set; }
        public string ServiceName { get; set; }
        public string ServiceUrl { get; set; }
        public bool IsActiveMonitoring { get; set; }
        /// <summary>
        /// Counter kept per service alongside ServiceOfflineThreshold.
        /// </summary>
        public int DownCount { get; set; }
        public string OnlineRespondValue { get; set; }
        public bool NeedMonitor { get; set; }
        public DateTime? LastPing { get; set; }
        /// <summary>
        /// TemporaryIgnoreStartTime stays null while no ignore is in effect.
        /// </summary>
        public bool TemporaryIgnore { get; set; }
        public DateTime? TemporaryIgnoreStartTime { get; set; }
        /// <summary>
        /// long, while DownCount is int; compare with care.
        /// </summary>
        public long ServiceOfflineThreshold { get; set; }
        public string Category { get; set; }
    }
}
