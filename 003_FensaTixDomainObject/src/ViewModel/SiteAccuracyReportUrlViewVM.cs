/*
 * Ties a report URL to a server id string and a branch id.
 */
namespace FensaTix.DomainObject.ViewModel
{
    public class SiteAccuracyReportUrlViewVM
    {
        public string ServerGuid {get;set;}
        public long BranchId { get; set; }
        public string url { get; set; }
    }
}
