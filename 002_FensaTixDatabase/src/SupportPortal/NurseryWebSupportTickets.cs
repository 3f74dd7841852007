/*
 * Holds one support ticket as settable properties, with a required long NurseryId and nursery user
 * name in place of server and company. Compared with the other nursery ticket type, it has no
 * parent user name and no MetaUserId, and it keeps both a Guid SupportTicketId and a long Id.
 */
using System;

namespace FensaTix.Database.SupportPortal;

public class NurseryWebSupportTickets
{
    public Guid SupportTicketId { get; set; }

    public string SupportTicketPrefix { get; set; }

    public long Id { get; set; }

    public DateTime CreateDateTime { get; set; }

    public int TicketStatus { get; set; }

    /// <summary>
    /// NurseryId is required here, while the matching action log entry allows null.
    /// </summary>
    public long NurseryId { get; set; }

    public string NurseryUserName { get; set; }

    public string TicketSubject { get; set; }

    public string TicketSupportPerson { get; set; }

    public string RequesterName { get; set; }

    public DateTime FollowUpDateTime { get; set; }

    public string InternalNote { get; set; }

    public string ProposedClosedStatus { get; set; }

    public string CcemailAddress { get; set; }

    public string RequesterEmailAddress { get; set; }

    /// <summary>
    /// The change flags are nullable, so unset is a third state beside true and false.
    /// </summary>
    public bool? SupportPersonMadeChanges { get; set; }

    public bool? UserMadeChanges { get; set; }

    public DateTime? TicketCloseDateTime { get; set; }

    public DateTime? TicketProposeToCloseDateTime { get; set; }

    public string SupportTicketTagIds { get; set; }

    public long TicketBookmarkLevel { get; set; }

    public long TicketSupportPersonOdooUserId { get; set; }

    public long CategoryId { get; set; }

    public bool CategoryChangedBySupport { get; set; }

    /// <summary>
    /// LastUpdateDateTime and PendingActionDateTime are not nullable and hold 0001-01-01 until they
    /// are assigned.
    /// </summary>
    public DateTime LastUpdateDateTime { get; set; }

    public int PendingAction { get; set; }

    public DateTime PendingActionDateTime { get; set; }

    public int CatchUpEmailStatus { get; set; }

    public DateTime? SupportTicketEta { get; set; }
}
