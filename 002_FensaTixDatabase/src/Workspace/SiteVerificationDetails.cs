/*
 * Records verification results for one branch of a server: first certified, last certified and
 * last tuned times, QC flags, accuracy figures and certifier.
 */
using System;

#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class SiteVerificationDetails
    {
        public long Id { get; set; }
        public string ServerGuid { get; set; }
        public long BranchId { get; set; }
        public DateTime SiteLastTunedDateTime { get; set; }
        public DateTime SiteLastCertifiedDateTime { get; set; }
        public bool ReadinessForSiteQc { get; set; }
        public bool SiteQcdone { get; set; }
        /// <summary>
        /// Nullable doubles, so missing accuracy figures stay null rather than 0.
        /// </summary>
        public double? InOutAccuracy { get; set; }
        public double? InOutDiscrepancy { get; set; }
        public long CertifiedBy { get; set; }
        public DateTime SiteFirstCertifiedDateTime { get; set; }
    }
}
