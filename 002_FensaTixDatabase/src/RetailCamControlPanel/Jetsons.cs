/*
 * Describes one edge device by serial, with company and branch identity, server and queue or
 * occupancy server addresses, versions and feature flags, plus the cameras attached to it. Each
 * camera in JetsonCctvs refers back through its own Jetson property.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class Jetsons
    {
        public Jetsons()
        {
            // Starts empty, so cameras can be added to a new device without a null check.
            JetsonCctvs = new HashSet<JetsonCctvs>();
        }

        public long Id { get; set; }
        public string Serial { get; set; }
        public string Name { get; set; }
        public string CompanyCode { get; set; }
        public string CompanySerial { get; set; }
        public long BranchId { get; set; }
        public string BranchCode { get; set; }
        public string BranchName { get; set; }
        public string Server { get; set; }
        public string Ip { get; set; }
        public string ExternalIp { get; set; }
        public string ExternalPort { get; set; }
        public string Version { get; set; }
        public string PatchVersion { get; set; }
        /// <summary>
        /// A bool here, while both health check classes store Softether as a string.
        /// </summary>
        public bool Softether { get; set; }
        public DateTime DateUpdated { get; set; }
        public string QueueServerAddress { get; set; }
        public string LiveOccServerAddress { get; set; }
        public bool DriveThruStart { get; set; }
        public bool IsDeleted { get; set; }
        public DateTime CreatedDate { get; set; }
        public bool SpaceOccupancyStart { get; set; }
        public bool UpdateFlag { get; set; }

        public virtual ICollection<JetsonCctvs> JetsonCctvs { get; set; }
    }
}
