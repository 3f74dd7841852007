/*
 * Per-site workspace keyed by server and branch, holding an assignee id, int priority and status
 * codes, optional follow-up and update times, and an optional VIP flag.
 */
using System;

namespace FensaTix.Database.SupportPortal;

public class SiteInternalWorkspace
{
    public long Id { get; set; }

    public string ServerGuid { get; set; }

    public long BranchId { get; set; }

    public long AssigneeOdooId { get; set; }

    public int Priority { get; set; }

    public int Status { get; set; }

    public DateTime? FollowUpDate { get; set; }

    public DateTime? UpdatedDateTime { get; set; }

    public bool? IsVip { get; set; }
}
