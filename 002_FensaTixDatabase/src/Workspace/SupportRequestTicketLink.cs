/*
 * Links an optional support request Guid to a support ticket id string.
 */
using System;

#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class SupportRequestTicketLink
    {
        public long Id { get; set; }
        public Guid? SupportRequestId { get; set; }
        public string SupportTicketId { get; set; }
    }
}
