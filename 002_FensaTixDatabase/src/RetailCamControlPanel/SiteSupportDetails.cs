/*
 * Typed support detail value for a branch on a server, with its creation time.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class SiteSupportDetails
    {
        public long Id { get; set; }
        public string ServerGuid { get; set; }
        public long BranchId { get; set; }
        public int SupportDetailsType { get; set; }
        public string SupportDetailsValue { get; set; }
        public DateTime CreateDateTime { get; set; }
    }
}
