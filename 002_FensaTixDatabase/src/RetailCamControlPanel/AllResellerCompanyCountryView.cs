/*
 * Pairs a company with its reseller, country and device count; CompanyId is a string here, not a
 * long.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class AllResellerCompanyCountryView
    {
        public string CompanyName { get; set; }
        public string ResellerName { get; set; }
        public string Country { get; set; }
        public int? DeviceCount { get; set; }
        public string CompanyId { get; set; }
    }
}
