/*
 * Links a user id to a job role id, with an int access level and an optional main-person flag.
 */
namespace FensaTix.Database.SupportPortal;

public class JobRoleCategories
{
    public long Id { get; set; }

    public long? OdooUserId { get; set; }

    public long? JobRoleId { get; set; }

    public int UserAccess { get; set; }

    public bool? MainPerson { get; set; }
}
