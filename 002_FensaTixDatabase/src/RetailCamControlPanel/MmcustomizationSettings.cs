/*
 * Stores, alongside a company code, a version string for each of the eight content kinds that
 * Mmbranches tracks. Because the versions are strings, any textual ordering puts "10" before "9".
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class MmcustomizationSettings
    {
        public long Id { get; set; }
        public string EmailCustomizationVersion { get; set; }
        public string SocialMediaCustomizationVersion { get; set; }
        public string PhotoFrameCsvversion { get; set; }
        public string PhotoFrameImageVersion { get; set; }
        public string VideoVersion { get; set; }
        public string ProductCsvversion { get; set; }
        public string ProductImageVersion { get; set; }
        public string CompanyCode { get; set; }
        public string VoucherVersion { get; set; }
    }
}
