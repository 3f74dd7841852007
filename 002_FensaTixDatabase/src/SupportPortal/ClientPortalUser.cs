/*
 * Holds one portal user: server, numeric and string user ids, display name, email, an int portal
 * type code, origin URL and company id.
 */
namespace FensaTix.Database.SupportPortal;

public class ClientPortalUser
{
    public long Id { get; set; }

    public string ServerGuid { get; set; }

    public long UserId { get; set; }

    public string UserDisplayName { get; set; }

    public int PortalType { get; set; }

    public string UserEmailAddress { get; set; }

    public string OriginUrl { get; set; }

    public string UserIdstring { get; set; }

    public long UserCompanyId { get; set; }
}
