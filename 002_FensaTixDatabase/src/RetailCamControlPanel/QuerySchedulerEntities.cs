/*
 * Stores a company's named query as its text, with an access token, a connection name, a
 * serialized data source and a query type.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class QuerySchedulerEntities
    {
        public long Id { get; set; }
        public string QueryName { get; set; }
        public string QueryString { get; set; }
        public string AccessToken { get; set; }
        public long CompanyId { get; set; }
        public string ConnectionName { get; set; }
        public string SerializedDataSource { get; set; }
        public string QueryType { get; set; }
    }
}
