/*
 * Keeps one rating of a support ticket referenced by Guid: a required date, an int rating and a
 * comment.
 */
using System;

#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class TicketRatingWorkspace
    {
        public long Id { get; set; }
        public DateTime RatingDate { get; set; }
        public Guid SupportTicketId { get; set; }
        public int Rating { get; set; }
        public string Comment { get; set; }
    }
}
