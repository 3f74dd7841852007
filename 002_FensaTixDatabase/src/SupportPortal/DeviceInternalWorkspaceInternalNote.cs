/*
 * One note on a device, matched by serial string, with its text, author user id and optional
 * creation time.
 */
using System;

namespace FensaTix.Database.SupportPortal;

public class DeviceInternalWorkspaceInternalNote
{
    public long Id { get; set; }

    public string DeviceSerial { get; set; }

    public string InternalNoteContent { get; set; }

    public long UserId { get; set; }

    public DateTime? CreatedDateTime { get; set; }
}
