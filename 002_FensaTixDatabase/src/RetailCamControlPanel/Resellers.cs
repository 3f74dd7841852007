/*
 * Holds a reseller's company, contact, country, description, web and logo details, with prices and
 * priority as text.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class Resellers
    {
        public long Id { get; set; }
        public string CountryId { get; set; }
        public string ResellerCompanyName { get; set; }
        public string ContactPerson { get; set; }
        public string Address { get; set; }
        public string EmailAddress { get; set; }
        public string ContactNumber { get; set; }
        public string CountryName { get; set; }
        public string Description { get; set; }
        public string Url { get; set; }
        /// <summary>
        /// Both prices are strings, so they must be parsed before any arithmetic or numeric
        /// sorting.
        /// </summary>
        public string Msrp { get; set; }
        public string ResellerPrice { get; set; }
        public string Priority { get; set; }
        public string LogoUrl { get; set; }
        public string UrlDisplay { get; set; }
    }
}
