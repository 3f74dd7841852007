/*
 * Holds one access token record as settable properties with no logic: the token Guid, its creation
 * and expiry times, and the company, site, server, user and product details bound to it.
 */
using System;

namespace FensaTix.Database.SupportPortal;

public class AccessToken
{
    /// <summary>
    /// Named AccessToken1 because C# does not let a member share the name of its enclosing class.
    /// </summary>
    public Guid AccessToken1 { get; set; }

    public DateTime CreatedDateTime { get; set; }

    public DateTime ExpiryDateTime { get; set; }

    public string ServerGuid { get; set; }

    public long CompanyId { get; set; }

    public string SiteIds { get; set; }

    public string UserName { get; set; }

    public string UserDisplayName { get; set; }

    public string UserEmailAddress { get; set; }

    public string ServerGuids { get; set; }

    public bool IsMeta { get; set; }

    public long ClientPortalUserId { get; set; }

    public string CompanyCode { get; set; }

    public long OdooUserId { get; set; }

    public long ProductType { get; set; }

    /// <summary>
    /// The string forms of the company and portal user ids sit beside the numeric ones, and nothing
    /// here keeps the two in step.
    /// </summary>
    public string CompanyIdstring { get; set; }

    public string ClientPortalUserIdstring { get; set; }

    public long ClientPortalCompanyId { get; set; }
}
