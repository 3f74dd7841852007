/*
 * One note on a site, matched by server and branch, with author user id, creation time and text.
 */
using System;

namespace FensaTix.Database.SupportPortal;

public class SiteInternalWorkspaceNote
{
    public long Id { get; set; }

    public string ServerGuid { get; set; }

    public long BranchId { get; set; }

    public long UserId { get; set; }

    public DateTime CreatedDateTime { get; set; }

    public string InternalNoteContent { get; set; }
}
