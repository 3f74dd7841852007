/*
 * Verification study report for one camera. It holds a summary, overall in and out accuracy with
 * sample sizes, author and verifier, report type codes, file and sent state. Videos are reached
 * through the FfverificationStudyReportVideos join rows, and AccuracyReportLists is a child
 * collection.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public class FfverificationStudyReports
    {
        /// <summary>
        /// Both collections start empty, so children can be attached to a new report before it is
        /// saved.
        /// </summary>
        public FfverificationStudyReports()
        {
            AccuracyReportLists = new HashSet<AccuracyReportLists>();
            FfverificationStudyReportVideos = new HashSet<FfverificationStudyReportVideos>();
        }

        public long Id { get; set; }
        public long FfcameraId { get; set; }
        public string Summary { get; set; }
        public string CreatedBy { get; set; }
        public long Timestamp { get; set; }
        public int NoOfLog { get; set; }
        /// <summary>
        /// The accuracies are decimal, so stored values keep exact base-10 digits.
        /// </summary>
        public decimal OverallAccuracyIn { get; set; }
        public decimal OverallAccuracyOut { get; set; }
        public int OverallSampleSizeIn { get; set; }
        public int OverallSampleSizeOut { get; set; }
        public string CompanyCode { get; set; }
        public int ReportType { get; set; }
        public int ReportDataType { get; set; }
        public string VerifiedBy { get; set; }
        public int Sbstatus { get; set; }
        /// <summary>
        /// Sbkey is a Guid, and it holds Guid.Empty on a new object until it is assigned.
        /// </summary>
        public Guid Sbkey { get; set; }
        public string Filename { get; set; }
        /// <summary>
        /// ReportSent is an int, not a bool, so it is not limited to two states.
        /// </summary>
        public int ReportSent { get; set; }
        public string AdditionalComment { get; set; }

        public virtual Ffcameras Ffcamera { get; set; }
        public virtual ICollection<AccuracyReportLists> AccuracyReportLists { get; set; }
        public virtual ICollection<FfverificationStudyReportVideos> FfverificationStudyReportVideos { get; set; }
    }
}
