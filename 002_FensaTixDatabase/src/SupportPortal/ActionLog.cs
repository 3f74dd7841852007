/*
 * Holds one logged action against a ticket: the action code, when it happened, the acting user id
 * or guest email, and free-text details.
 */
using System;

namespace FensaTix.Database.SupportPortal;

public class ActionLog
{
    public long Id { get; set; }

    public int ActionId { get; set; }

    public Guid TicketId { get; set; }

    public DateTime OccurredDateTime { get; set; }

    public bool IsMeta { get; set; }

    public string ServerGuid { get; set; }

    public long UserId { get; set; }

    public string GuestEmail { get; set; }

    public string ActionDetails { get; set; }
}
