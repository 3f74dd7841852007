/*
 * Holds one ticket category with its name, product type, SLA value, an optional assignee id and a
 * customer selection flag.
 */
namespace FensaTix.Database.SupportPortal
{
    public class SupportTicketCategories
    {
        public long Id { get; set; }
        public string CategoryName { get; set; }
        public int ProductType { get; set; }
        public long CategorySla { get; set; }
        public long? AssigneeOdooId { get; set; }
        public bool CustomerSelectable { get; set; }
    }
}
