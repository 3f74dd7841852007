namespace FensaTix.Database.SupportPortal;

/// <summary>
/// A staff user record; the link id and the active flag are nullable.
/// </summary>
public class MetaUser
{
    public long Id { get; set; }

    public long? OdooUserId { get; set; }

    public string OdooUserName { get; set; }

    public string OdooUserEmail { get; set; }

    public bool? Active { get; set; }
}
