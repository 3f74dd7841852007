/*
 * Per-device workspace keyed by serial string, holding an assignee id, int priority and status
 * codes, and optional follow-up and update times.
 */
using System;

namespace FensaTix.Database.SupportPortal;

public class DeviceInternalWorkspace
{
    public long Id { get; set; }

    public string DeviceSerial { get; set; }

    public long AssigneeOdooId { get; set; }

    public int Priority { get; set; }

    public int Status { get; set; }

    public DateTime? FollowUpDate { get; set; }

    public DateTime? UpdatedDateTime { get; set; }
}
