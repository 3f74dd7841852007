/*
 * Links a numeric task id to a support ticket id held as a string.
 */
namespace FensaTix.Database.SupportPortal;

public class ProjectTaskList
{
    public long Id { get; set; }

    public long TaskId { get; set; }

    public string SupportTicketId { get; set; }
}
