using System;

namespace FensaTix.Database.SupportPortal
{
    public class SupportTicketLineDetails
    {
        public Guid SupportTicketLineDetailId { get; set; }
        public DateTime CreateDateTime { get; set; }
        public int SupportLine { get; set; }
        public string CommentDetails { get; set; }
        public string SupportStage { get; set; }
        /// <summary>
        /// Held as a string, while SupportTickets.SupportTicketId is a Guid. Matching rows means
        /// comparing against the Guid's text form.
        /// </summary>
        public string SupportTicketId { get; set; }
        public Guid? SupportPersonId { get; set; }
        public long SupportPersonOdooUserId { get; set; }
        public long SupportStageId { get; set; }
    }
}
