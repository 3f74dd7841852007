/*
 * An inspection result tag with an optional numeric category.
 */
namespace FensaTix.Database.SupportPortal;

public class RmainspectionResult
{
    public long Id { get; set; }

    public long? Category { get; set; }

    public string ResultTag { get; set; }
}
