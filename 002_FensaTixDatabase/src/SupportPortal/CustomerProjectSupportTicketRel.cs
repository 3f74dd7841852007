/*
 * Links a customer project id to a support ticket id, both held as strings.
 */
namespace FensaTix.Database.SupportPortal;

public class CustomerProjectSupportTicketRel
{
    public long Id { get; set; }

    public string CustomerProjectId { get; set; }

    public string SupportTicketId { get; set; }
}
