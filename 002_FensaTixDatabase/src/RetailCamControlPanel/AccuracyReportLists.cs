/*
 * Carries accuracy totals for one report, camera and person type, with a virtual Report reference;
 * no code here computes TotalAccuracy from the four count fields.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class AccuracyReportLists
    {
        public int RowId { get; set; }
        public long ReportId { get; set; }
        public string Serial { get; set; }
        public int CameraId { get; set; }
        public int CountingType { get; set; }
        public int PersonTypeId { get; set; }
        public double TotalAccuracy { get; set; }
        public int TotalFalseNegative { get; set; }
        public int TotalFalsePositive { get; set; }
        public int TotalTrueNegative { get; set; }
        public int TotalTruePositive { get; set; }
        public System.DateTime UploadedDateTime { get; set; }

        /// <summary>
        /// Nothing in this class keeps Report in step with ReportId, so callers set both.
        /// </summary>
        public virtual FfverificationStudyReports Report { get; set; }
    }
}
