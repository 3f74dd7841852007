/*
 * One report's email entry for a branch, with creation and send times and a reference to the
 * report. UserId is an int while the other ids are longs.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class FfemailReports
    {
        public long Id { get; set; }
        public long ReportId { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public string CompanyCode { get; set; }
        public long BranchId { get; set; }
        public int UserId { get; set; }
        public string Email { get; set; }
        public string BranchName { get; set; }
        public DateTime SendTime { get; set; }

        public virtual Ffreports Report { get; set; }
    }
}
