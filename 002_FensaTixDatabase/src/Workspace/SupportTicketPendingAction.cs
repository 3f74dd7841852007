/*
 * Pairs an int Id with a pending action name string.
 */
#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class SupportTicketPendingAction
    {
        public int Id { get; set; }
        public string PendingActionName { get; set; }
    }
}
