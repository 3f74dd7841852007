/*
 * One comment line on a ticket, with the same eight fields as the other line detail types;
 * SupportTicketId is a string, not the Guid the ticket uses.
 */
using System;

namespace FensaTix.Database.SupportPortal;

public class NurseryCamSupportTicketLineDetails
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
