/*
 * Per-country price record. CountryId and every price field are strings, so any arithmetic on
 * prices needs parsing first, and AllowRequestCallBack pairs with a text CallBackCondition.
 */
namespace FensaTix.Database.RetailCamControlPanel {
    public class CountryPrices {
        public long Id {get;set;}
        public string CountryId {get;set;}
        public string CountryName {get;set;}
        public string EndUserPrice {get;set;}
        public string ResellerPrice {get;set;}
        public string DisplayPrice {get;set;}
        public string CountryCurrency {get;set;}
        public bool AllowRequestCallBack {get;set;}
        public string CallBackCondition {get;set;}
    }
}
