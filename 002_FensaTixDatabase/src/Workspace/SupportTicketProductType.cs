/*
 * Pairs a nullable int Id with a ProductType string label.
 */
#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class SupportTicketProductType
    {
        public int? Id { get; set; }
        public string ProductType { get; set; }
    }
}
