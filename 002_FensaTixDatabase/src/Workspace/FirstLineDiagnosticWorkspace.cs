/*
 * Stores free-text symptoms, diagnostics and proposed action for one ticket, referenced by a
 * TicketId string rather than a number.
 */
#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class FirstLineDiagnosticWorkspace
    {
        public long Id { get; set; }
        public string TicketId { get; set; }
        public string Symptoms { get; set; }
        public string Diagnostics { get; set; }
        public string ProposedAction { get; set; }
    }
}
