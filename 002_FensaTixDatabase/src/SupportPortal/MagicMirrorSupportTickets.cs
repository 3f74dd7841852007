/*
 * Holds one support ticket as plain settable properties, covering identity, status, requester,
 * assignee, follow-up, closing and pending-action data. The ticket carries two identifiers, the
 * Guid SupportTicketId and a long Id. Comment lines point back to it through a string
 * SupportTicketId, so matching them means comparing a Guid with its string form.
 */
using System;

namespace FensaTix.Database.SupportPortal;

public class MagicMirrorSupportTickets
{
    public Guid SupportTicketId { get; set; }

    public string SupportTicketPrefix { get; set; }

    public DateTime CreateDateTime { get; set; }

    public int TicketStatus { get; set; }

    public string ServerGuid { get; set; }

    /// <summary>
    /// CompanyId is a nullable Guid, while FfccompanyId below is a required long, so a ticket can
    /// have the second set with no first.
    /// </summary>
    public Guid? CompanyId { get; set; }

    public Guid UserId { get; set; }

    public string TicketSubject { get; set; }

    public string TicketSupportPerson { get; set; }

    public string RequesterName { get; set; }

    /// <summary>
    /// Unlike the close times below, this is not nullable; if it is never set it holds
    /// default(DateTime), 0001-01-01.
    /// </summary>
    public DateTime FollowUpDateTime { get; set; }

    public string InternalNote { get; set; }

    public string ProposedClosedStatus { get; set; }

    public string CcemailAddress { get; set; }

    public string UserName { get; set; }

    public string RequesterEmailAddress { get; set; }

    /// <summary>
    /// Both change flags are plain bools here, whereas the other ticket types use bool?, so a
    /// missing value reads as false.
    /// </summary>
    public bool SupportPersonMadeChanges { get; set; }

    public bool UserMadeChanges { get; set; }

    /// <summary>
    /// Both close times are nullable, so an open ticket can leave them empty.
    /// </summary>
    public DateTime? TicketCloseDateTime { get; set; }

    public DateTime? TicketProposeToCloseDateTime { get; set; }

    public long TicketBookmarkLevel { get; set; }

    public long TicketSupportPersonOdooUserId { get; set; }

    public long CategoryId { get; set; }

    public bool CategoryChangedBySupport { get; set; }

    public long Id { get; set; }

    /// <summary>
    /// PendingAction is an int code read together with PendingActionDateTime.
    /// </summary>
    public int PendingAction { get; set; }

    public DateTime PendingActionDateTime { get; set; }

    public string DeviceId { get; set; }

    public string IssueLevel { get; set; }

    public int CatchUpEmailStatus { get; set; }

    public DateTime? SupportTicketEta { get; set; }

    public long? MetaUserId { get; set; }

    public long FfccompanyId { get; set; }
}
