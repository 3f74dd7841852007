/*
 * Pairs a company serial with its current location, both stored as plain text.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class TempOdoo
    {
        public string CompanySerial { get; set; }
        public string CurrentLocation { get; set; }
    }
}
