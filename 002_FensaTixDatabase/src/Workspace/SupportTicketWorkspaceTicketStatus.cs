/*
 * Pairs an int Id with a ticket status name string.
 */
#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class SupportTicketWorkspaceTicketStatus
    {
        public int Id { get; set; }
        public string StatusName { get; set; }
    }
}
