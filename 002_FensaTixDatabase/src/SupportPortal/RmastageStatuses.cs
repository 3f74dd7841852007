/*
 * One stage status option with its own status id, display text, stage number, an optional hidden
 * flag and a disapprove flag.
 */
namespace FensaTix.Database.SupportPortal;

public class RmastageStatuses
{
    public long Id { get; set; }

    public long StageStatusId { get; set; }

    public string DisplayText { get; set; }

    public int StageNumber { get; set; }

    public bool? IsHidden { get; set; }

    public bool IsDisapprove { get; set; }
}
