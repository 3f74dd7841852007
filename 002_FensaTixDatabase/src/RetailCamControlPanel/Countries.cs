/*
 * Country lookup record holding a long Id, a full name and a short code.
 */
namespace FensaTix.Database.RetailCamControlPanel {
    public class Countries {
        public long Id {get;set;}
        public string CountryName {get;set;}
        public string CountryShortCode {get;set;}
    }
}
