/*
 * Action log entry without ServerGuid that adds a nullable NurseryId, so an entry can be stored
 * with no nursery set.
 */
using System;

namespace FensaTix.Database.SupportPortal;

public class ActionLogForNurseryWeb
{
    public long Id { get; set; }

    public int ActionId { get; set; }

    public Guid TicketId { get; set; }

    public DateTime OccurredDateTime { get; set; }

    public bool IsMeta { get; set; }

    public long UserId { get; set; }

    public string GuestEmail { get; set; }

    public string ActionDetails { get; set; }

    public long? NurseryId { get; set; }
}
