/*
 * Holds one server's row: identity guids, address, heartbeat and backup details and a reboot flag,
 * with links to its distinct server record and to its module and service-monitor lists.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.CentralServerControl
{
    public class AllServer
    {
        /// <summary>
        /// Starts the module and service-monitor collections empty so callers can add to them at
        /// once; RegisterServiceMonitorList is not set here and stays null until assigned.
        /// </summary>
        public AllServer()
        {
            AllServerModuleLists = new HashSet<AllServerModuleLists>();
            AllServerServiceMonitorList = new HashSet<AllServerServiceMonitorList>();
        }

        public Guid RowId { get; set; }
        public Guid DatabaseGuid { get; set; }
        public Guid ModuleGuid { get; set; }
        public string ServerAddress { get; set; }
        public DateTime? LastHeartBeat { get; set; }
        public bool ShouldReboot { get; set; }
        public DateTime? LastServerBackupDateTime { get; set; }
        public string LastServerBackupFileName { get; set; }

        public virtual DistinctAllServer DatabaseGu { get; set; }
        public virtual ICollection<AllServerModuleLists> AllServerModuleLists { get; set; }
        public virtual ICollection<AllServerServiceMonitorList> AllServerServiceMonitorList { get; set; }
        public virtual ICollection<RegisterServiceMonitorList> RegisterServiceMonitorList { get; set; }
    }
}
