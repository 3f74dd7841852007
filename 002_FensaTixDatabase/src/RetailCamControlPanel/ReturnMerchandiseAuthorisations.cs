/*
 * Plain data record for one return authorisation, linked to a reseller only through ResellerId.
 */
#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class ReturnMerchandiseAuthorisations
    {
        public long Id { get; set; }
        public string CounterSerial { get; set; }
        public string Rmaissue { get; set; }
        /// <summary>
        /// Stored as text, so no date format or range is enforced here.
        /// </summary>
        public string Rmadate { get; set; }
        public string FensaTixRemarks { get; set; }
        public string Rmastatus { get; set; }
        public long ResellerId { get; set; }
    }
}
