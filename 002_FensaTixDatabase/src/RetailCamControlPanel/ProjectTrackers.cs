/*
 * Records a reseller's issue, with a date, details, remarks and a status, all held as text.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class ProjectTrackers
    {
        public long Id { get; set; }
        /// <summary>
        /// As a string, the date sorts by characters rather than by time.
        /// </summary>
        public string IssueDate { get; set; }
        public string IssueDetails { get; set; }
        public string IssueRemarks { get; set; }
        public string IssueStatus { get; set; }
        public long ResellerId { get; set; }
    }
}
