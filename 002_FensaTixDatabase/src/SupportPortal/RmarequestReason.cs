/*
 * One request reason text with an optional hidden flag.
 */
namespace FensaTix.Database.SupportPortal;

public class RmarequestReason
{
    public long Id { get; set; }

    public string Reason { get; set; }

    public bool? IsHidden { get; set; }
}
