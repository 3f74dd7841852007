/*
 * One comment line on a ticket, with a Guid line id, time, line number, text, stage name and id,
 * and support person id; SupportTicketId is a string here.
 */
using System;

namespace FensaTix.Database.SupportPortal;

public class MagicMirrorSupportTicketLineDetails
{
    public Guid SupportTicketLineDetailId { get; set; }

    public DateTime CreateDateTime { get; set; }

    public int SupportLine { get; set; }

    public string CommentDetails { get; set; }

    public string SupportStage { get; set; }

    public string SupportTicketId { get; set; }

    public long SupportPersonOdooUserId { get; set; }

    public long SupportStageId { get; set; }
}
