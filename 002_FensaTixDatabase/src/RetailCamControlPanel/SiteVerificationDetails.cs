/*
 * Last tuned and last certified times for a branch, who certified it, and whether it is ready for
 * QC.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class SiteVerificationDetails
    {
        public long Id { get; set; }
        public long BranchId { get; set; }
        public DateTime SiteLastTunedDateTime { get; set; }
        public DateTime SiteLastCertifiedDateTime { get; set; }
        public bool ReadinessForSiteQc { get; set; }
        public string CertifiedBy { get; set; }
    }
}
