/*
 * Same fields as ActionLog plus UserIdstring, a string form of the actor id held next to the
 * numeric UserId; the class has no logic.
 */
using System;

namespace FensaTix.Database.SupportPortal;

public class ActionLogForMagicMirror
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
    public string UserIdstring { get; set; }
}
