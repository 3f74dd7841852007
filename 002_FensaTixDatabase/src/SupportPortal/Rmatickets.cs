/*
 * Holds one ticket with company, branch, requester, assignee and follow-up data, plus the serials
 * reported and the serials given as replacements. It keeps both a long Id and a Guid TicketId, and
 * it links to a support ticket through a string id and to an action log entry through ActionLogId.
 */
using System;

namespace FensaTix.Database.SupportPortal;

public class Rmatickets
{
    public long Id { get; set; }

    public string TicketPrefix { get; set; }

    public Guid TicketId { get; set; }

    public DateTime CreateDateTime { get; set; }

    public int TicketStatus { get; set; }

    public string ServerGuid { get; set; }

    public long CompanyId { get; set; }

    public long BranchId { get; set; }

    /// <summary>
    /// The reported counter and company serials pair with the replacement serials further down.
    /// </summary>
    public string ReportedCounterSerial { get; set; }

    public string Rmareason { get; set; }

    public string RequesterName { get; set; }

    public long UserId { get; set; }

    public string UserName { get; set; }

    public string RequesterEmailAddress { get; set; }

    public bool IsReseller { get; set; }

    public string TicketSupportPerson { get; set; }

    public DateTime FollowUpDateTime { get; set; }

    public string InternalNote { get; set; }

    /// <summary>
    /// These flags are bool?, so unset is a third state; IsCaseReviewEmailSent below is a plain
    /// bool and defaults to false.
    /// </summary>
    public bool? SupportPersonMadeChanges { get; set; }

    public bool? UserMadeChanges { get; set; }

    public string ReportedCompanySerial { get; set; }

    public string SalesOrderNumber { get; set; }

    public string ReplacementCompanySerial { get; set; }

    public string ReplacementCounterSerial { get; set; }

    public bool? IsPublic { get; set; }

    public bool IsCaseReviewEmailSent { get; set; }

    public string CcemailAddress { get; set; }

    public long TicketSupportPersonOdooUserId { get; set; }

    /// <summary>
    /// Held as a string, unlike the long SupportTicketId in the view types.
    /// </summary>
    public string SupportTicketId { get; set; }

    /// <summary>
    /// RmapendingAction is an int code whose meaning is not given here.
    /// </summary>
    public int RmapendingAction { get; set; }

    public long ActionLogId { get; set; }
}
