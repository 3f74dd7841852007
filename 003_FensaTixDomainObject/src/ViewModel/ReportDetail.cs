/*
 * One report entry typed by SiteReportType, with its URL, a metadata string, and an id held as a
 * string in Guid.
 */
using FensaTix.FFCEnum;
using System;

namespace FensaTix.DomainObject.ViewModel
{
    public class ReportDetail
    {
        public SiteReportType ReportType { get; set; }
        public string Url { get; set; }
        public string Metadata { get; set; }
        public string Guid { get; set; }
    }
}
