/*
 * Links a company to a page whose PageId is a string.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class CompanyPageLinks
    {
        public long Id { get; set; }
        public long CompanyId { get; set; }
        public string PageId { get; set; }
    }
}
