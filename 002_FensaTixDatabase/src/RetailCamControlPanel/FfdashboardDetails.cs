/*
 * One item of a dashboard, tied by DashboardId, with a title, a branch code, three free
 * parameters, audit times and a SortOrder. FromDate and ToDate are strings and are not parsed
 * here.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class FfdashboardDetails
    {
        public long Id { get; set; }
        public long DashboardId { get; set; }
        public string DashboardTitle { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public string BranchCode { get; set; }
        public string Parameter1 { get; set; }
        public string Parameter2 { get; set; }
        public string Parameter3 { get; set; }
        public DateTime DateTimeCreated { get; set; }
        public DateTime DateTimeLastUpdated { get; set; }
        public int SortOrder { get; set; }
    }
}
