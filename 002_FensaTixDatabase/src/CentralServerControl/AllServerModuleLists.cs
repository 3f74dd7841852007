/*
 * Tracks one module's install and update state on a server: requested and actual install, three
 * revision counters, an update flag, timestamps and an optional service monitor link.
 */
using System;

namespace FensaTix.Database.CentralServerControl
{
    public class AllServerModuleLists
    {
        public long Id { get; set; }
        public Guid ServerModuleGuid { get; set; }
        public Guid ModuleId { get; set; }
        public string ModuleUrl { get; set; }
        public bool ShouldInstall { get; set; }
        public bool IsInstalled { get; set; }
        public long CurrentRevision { get; set; }
        public long Dbrevision { get; set; }
        public long StoreProcRevision { get; set; }
        public bool ShouldUpdate { get; set; }
        public DateTime? LastUpdatedDateTime { get; set; }
        public DateTime? LastHeartBeat { get; set; }
        /// <summary>
        /// Null when no service monitor is attached to this module entry.
        /// </summary>
        public Guid? ServiceMonitorId { get; set; }

        public virtual RetailCamModules Module { get; set; }
        public virtual AllServer ServerModuleGu { get; set; }
    }
}
