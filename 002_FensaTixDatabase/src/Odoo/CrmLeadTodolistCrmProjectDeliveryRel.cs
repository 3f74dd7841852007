/*
 * Pairs one CrmLeadTodolistId with one CrmProjectDeliveryId and has no Id of its own.
 */
namespace FensaTix.Database.Odoo
{
    public class CrmLeadTodolistCrmProjectDeliveryRel
    {
        public long CrmProjectDeliveryId { get; set; }
        public long CrmLeadTodolistId { get; set; }
    }
}
