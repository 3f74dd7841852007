/*
 * Holds one support ticket as settable properties, with nursery and parent user names in place of
 * a server and company. It keys on both a Guid SupportTicketId and a long Id, and it adds a
 * LastUpdateDateTime, tag ids and an optional MetaUserId.
 */
using System;

namespace FensaTix.Database.SupportPortal;

public class NurseryCamSupportTickets
{
    public Guid SupportTicketId { get; set; }

    public string SupportTicketPrefix { get; set; }

    public long Id { get; set; }

    public DateTime CreateDateTime { get; set; }

    public int TicketStatus { get; set; }

    public string NurseryUserName { get; set; }

    public string ParentUserName { get; set; }

    public string TicketSubject { get; set; }

    public string TicketSupportPerson { get; set; }

    public string RequesterName { get; set; }

    public DateTime FollowUpDateTime { get; set; }

    public string InternalNote { get; set; }

    public string ProposedClosedStatus { get; set; }

    public string CcemailAddress { get; set; }

    public string RequesterEmailAddress { get; set; }

    /// <summary>
    /// The change flags are bool?, so each has three states: true, false or unset.
    /// </summary>
    public bool? SupportPersonMadeChanges { get; set; }

    public bool? UserMadeChanges { get; set; }

    public DateTime? TicketCloseDateTime { get; set; }

    public DateTime? TicketProposeToCloseDateTime { get; set; }

    /// <summary>
    /// All tag ids are held in one string; splitting and joining them is left to the code that
    /// reads or writes this property.
    /// </summary>
    public string SupportTicketTagIds { get; set; }

    public long TicketBookmarkLevel { get; set; }

    public long TicketSupportPersonOdooUserId { get; set; }

    public long CategoryId { get; set; }

    public bool CategoryChangedBySupport { get; set; }

    /// <summary>
    /// LastUpdateDateTime is not nullable and holds 0001-01-01 until it is assigned.
    /// </summary>
    public DateTime LastUpdateDateTime { get; set; }

    public int PendingAction { get; set; }

    public DateTime PendingActionDateTime { get; set; }

    public int CatchUpEmailStatus { get; set; }

    public DateTime? SupportTicketEta { get; set; }

    public long? MetaUserId { get; set; }
}
