/*
 * Holds one stage entry of a ticket, linked by string id, with comments, warehouse, inspection and
 * assignee details. Every DateTime here is non-nullable, so unset times read as 0001-01-01.
 */
using System;

namespace FensaTix.Database.SupportPortal;

public class RmaticketStages
{
    public Guid StageId { get; set; }

    /// <summary>
    /// A string, while Rmatickets.TicketId is a Guid, so joining the two means comparing against
    /// the Guid's text form.
    /// </summary>
    public string RmaticketId { get; set; }

    public DateTime CreateDateTime { get; set; }

    public int StageNumber { get; set; }

    public string StageComment { get; set; }

    /// <summary>
    /// StageStatusId is an int, while RmastageStatuses.StageStatusId is a long.
    /// </summary>
    public int StageStatusId { get; set; }

    public DateTime ApprovalDateTime { get; set; }

    public string RmainternalRemark { get; set; }

    public DateTime ReceiveCounterDateTime { get; set; }

    public string Warehouse { get; set; }

    public string InspectionComment { get; set; }

    public string StageAssigneeUserName { get; set; }

    public string TechnicalInspectionFault { get; set; }

    public long StageAssigneeOdooUserId { get; set; }

    public string InspectionResult { get; set; }

    /// <summary>
    /// ManagerToCheck is a plain bool here, a bool? in Rmaview and an int? in RmaticketView.
    /// </summary>
    public bool ManagerToCheck { get; set; }
}
