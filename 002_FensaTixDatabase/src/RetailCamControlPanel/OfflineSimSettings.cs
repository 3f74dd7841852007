/*
 * Tracks a serial's offline state: a downloaded flag, last update and access times, an int
 * Sbstatus and an int report flag. It also keeps the verification remark and the result file name.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class OfflineSimSettings
    {
        public long Id { get; set; }
        public string Serial { get; set; }
        public bool IsDownloaded { get; set; }
        public DateTime? LastUpdateDate { get; set; }
        public DateTime? LastAccessedDate { get; set; }
        public int Sbstatus { get; set; }
        public int GenerateVerificationReport { get; set; }
        public string VerificationRemark { get; set; }
        public string VerificationResultFileName { get; set; }
    }
}
