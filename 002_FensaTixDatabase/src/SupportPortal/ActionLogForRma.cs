/*
 * Action log entry with the same nine properties as ActionLog, kept as its own type under the Rma
 * name.
 */
using System;

namespace FensaTix.Database.SupportPortal;

public class ActionLogForRma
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
