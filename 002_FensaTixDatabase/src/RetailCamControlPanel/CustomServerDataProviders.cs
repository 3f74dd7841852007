/*
 * Pairs a company id with a connection string held as plain text.
 */
namespace FensaTix.Database.RetailCamControlPanel {
    public class CustomServerDataProviders {
        public long Id {get;set;}
        public long CompanyId {get;set;}
        public string ConnectionString {get;set;}
    }
}
