/*
 * Tracks one report generation for a branch and server, with a text status, a creation time and
 * the date the report covers.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class RemoteReportGenerations
    {
        public long Id { get; set; }
        public string ReportName { get; set; }
        public string ServerGuid { get; set; }
        public long BranchId { get; set; }
        /// <summary>
        /// The status is free text, so only values that callers agree on have meaning.
        /// </summary>
        public string GenerationStatus { get; set; }
        public DateTime RowCreatedDateTime { get; set; }
        public DateTime ReportSelectedDate { get; set; }
    }
}
