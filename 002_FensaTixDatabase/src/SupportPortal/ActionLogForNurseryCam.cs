/*
 * Action log entry with ActionLog's fields plus UserIdstring and an int ProductType; note that
 * AccessToken stores ProductType as a long, so copying between them needs a narrowing cast.
 */
using System;

namespace FensaTix.Database.SupportPortal;

public class ActionLogForNurseryCam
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
    public int ProductType { get; set;}
}
