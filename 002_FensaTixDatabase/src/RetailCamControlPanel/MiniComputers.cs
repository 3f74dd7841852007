/*
 * Describes one mini computer by serial, with company, branch, server, addresses, versions, tunnel
 * flag, soft deletion and an update flag. It mirrors Jetsons but lacks the camera collection, the
 * queue and occupancy addresses, and the drive-thru and space flags.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class MiniComputers
    {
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
        public bool Softether { get; set; }
        public DateTime DateUpdated { get; set; }
        public bool IsDeleted { get; set; }
        public DateTime CreatedDate { get; set; }
        public bool UpdateFlag { get; set; }
    }
}
