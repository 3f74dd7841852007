/*
 * Pairs a task id with a status code; both are nullable, so either may be missing.
 */
namespace FensaTix.Database.SupportPortal;

public class OdooTaskprogressview
{
    public long? Taskid { get; set; }

    public int? Taskstatus { get; set; }
}
