/*
 * Describes one server entry with its address and primary flag, and links it to any number of
 * ServiceMonitorLists items.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamModule
{
    public class ModuleIdentifications
    {
        /// <summary>
        /// Starts the collection empty so callers can add to it at once without a null check.
        /// </summary>
        public ModuleIdentifications()
        {
            ServiceMonitorLists = new HashSet<ServiceMonitorLists>();
        }

        public Guid Guid { get; set; }
        public string ServerAddress { get; set; }
        public bool IsPrimaryServer { get; set; }
        public DateTime? CreationDateTime { get; set; }

        public virtual ICollection<ServiceMonitorLists> ServiceMonitorLists { get; set; }
    }
}
