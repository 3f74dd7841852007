namespace FensaTix.Utility.GraphQL.Models
{
    /// <summary>
    /// The "limit" and "page" arguments GraphQLUtility adds to a query and reads back.
    /// </summary>
    public class DruidResultPagination
    {
        public long limit { get; set; }
        public long page { get; set; }
    }
}
