/*
 * Holds one chat message on a ticket with its time, text, attachment names and sender fields; the
 * message is tied to a ticket only through the TicketId string.
 */
using System;

namespace FensaTix.Database.SupportPortal
{
    public class TicketChats
    {
        public long Id { get; set; }
        public Guid ChatId { get; set; }
        /// <summary>
        /// A string, unlike the Guid and long identifiers of SupportTickets.
        /// </summary>
        public string TicketId { get; set; }
        public DateTime MessageDateTime { get; set; }
        public string MessageContent { get; set; }
        public string ServerGuid { get; set; }
        public bool IsMeta { get; set; }
        public string AttachmentFileNames { get; set; }
        public long UserId { get; set; }
        public string UserName { get; set; }
        public long? ChatType { get; set; }
        public long TicketSupportPersonOdooUserId { get; set; }
        /// <summary>
        /// A second, string form of the user id beside the long UserId; nothing here keeps the two
        /// in agreement.
        /// </summary>
        public string UserIdstring { get; set; }
        public long ProductType { get; set; }
    }
}
