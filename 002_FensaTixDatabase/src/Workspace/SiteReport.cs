/*
 * Holds one report for a site identified by ServerGuid and BranchId, with an optional type, a
 * report GUID string and Metadata.
 */
#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class SiteReport
    {
        public string ServerGuid { get; set; }
        public long BranchId { get; set; }
        public int? ReportType { get; set; }
        public string ReportGuid { get; set; }
        public string Metadata { get; set; }
        public int Id { get; set; }
    }
}
