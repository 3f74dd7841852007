/*
 * Sales lead record held for a reseller by ResellerId, with its status, country and remarks stored
 * as text.
 */
#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class SalesLeads
    {
        public long Id { get; set; }
        public string CustomerCompanyName { get; set; }
        public string PotentialRemarks { get; set; }
        public string Country { get; set; }
        /// <summary>
        /// Text, so the expiry is not parsed or compared as a date here.
        /// </summary>
        public string ExpiryDate { get; set; }
        public string SalesLeadStatus { get; set; }
        public string FensaTixRemarks { get; set; }
        public long ResellerId { get; set; }
    }
}
