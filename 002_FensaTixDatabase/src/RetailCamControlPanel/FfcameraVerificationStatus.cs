/*
 * Flattens one camera's verification record into strings and numbers, with company, branch and
 * camera details beside status codes and counts. It declares no navigation references, so every
 * related name is copied in as text.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class FfcameraVerificationStatus
    {
        public long Id { get; set; }
        public string Reseller { get; set; }
        public string CompanyName { get; set; }
        public string CompanyCode { get; set; }
        public string BranchCode { get; set; }
        public string BranchName { get; set; }
        public string CameraName { get; set; }
        public string Timezone { get; set; }
        public string OnlineStatus { get; set; }
        public string Version { get; set; }
        public int VerificationStatus { get; set; }
        public int VerificationStatusExtended { get; set; }
        public int VerificationCount { get; set; }
        /// <summary>
        /// In and Out are decimals while SampleIn and SampleOut are ints, so arithmetic mixing the
        /// two pairs needs a conversion.
        /// </summary>
        public decimal In { get; set; }
        public decimal Out { get; set; }
        public string ThumbnailPath { get; set; }
        public string ReportPath { get; set; }
        public string CompanySerial { get; set; }
        public string Serial { get; set; }
        public string Remark { get; set; }
        public int SampleIn { get; set; }
        public int SampleOut { get; set; }
    }
}
