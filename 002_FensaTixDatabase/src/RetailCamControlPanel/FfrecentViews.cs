/*
 * Records when a user last opened a report, keyed by UserId and holding the report type and link.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public class FfrecentViews
    {
        public long Id { get; set; }
        public long UserId { get; set; }
        public DateTime LastView { get; set; }
        public string ReportType { get; set; }
        public string ReportLink { get; set; }
    }
}
