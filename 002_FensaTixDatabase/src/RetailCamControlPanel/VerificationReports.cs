/*
 * Describes one verification report for a camera: serial, source file names in one string, who
 * verified it, report and data type codes, output file name, a status code, a Guid key and a
 * comment.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class VerificationReports
    {
        public long Id { get; set; }
        public long CameraId { get; set; }
        public long ReportId { get; set; }
        public string Serial { get; set; }
        public string Filenames { get; set; }
        public string VerifiedBy { get; set; }
        public int ReportType { get; set; }
        public int ReportDataType { get; set; }
        public string ReportFilename { get; set; }
        public int Sbstatus { get; set; }
        public Guid Key { get; set; }
        public string AdditionalComment { get; set; }
    }
}
