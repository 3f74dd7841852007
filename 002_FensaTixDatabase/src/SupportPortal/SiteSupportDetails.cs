/*
 * One support detail for a site, matched by server and branch, with an int type code, a string
 * value and creation time.
 */
using System;

namespace FensaTix.Database.SupportPortal;

public class SiteSupportDetails
{
    public long Id { get; set; }

    public string ServerGuid { get; set; }

    public long BranchId { get; set; }

    public int SupportDetailsType { get; set; }

    public string SupportDetailsValue { get; set; }

    public DateTime CreateDateTime { get; set; }
}
