/*
 * Holds one module entry: string identifiers and name, URL, port, install flag, three revision
 * counters and an optional ServiceMonitorLists link.
 */
using System;

namespace FensaTix.Database.RetailCamModule
{
    public class ModuleLists
    {
        public long Id { get; set; }
        public string ModuleGuid { get; set; }
        public string ModuleId { get; set; }
        public string ModuleName { get; set; }
        public string ModuleUrl { get; set; }
        public long PortNumber { get; set; }
        public bool IsInstalled { get; set; }
        public long CurrentRevision { get; set; }
        public long Dbrevision { get; set; }
        public long StoreProcRevision { get; set; }
        public DateTime? LastUpdatedDateTime { get; set; }
        public long ProjectType { get; set; }
        /// <summary>
        /// Nullable, so a row may have no ServiceMonitor at all; the virtual navigation below may
        /// be overridden by a derived type.
        /// </summary>
        public Guid? ServiceMonitorId { get; set; }

        public virtual ServiceMonitorLists ServiceMonitor { get; set; }
    }
}
