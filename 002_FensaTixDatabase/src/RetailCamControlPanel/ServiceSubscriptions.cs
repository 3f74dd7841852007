/*
 * Links a company to a service detail for a server Guid, together with the creation time. Company
 * is the object form of CompanyId.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class ServiceSubscriptions
    {
        public long RowId { get; set; }
        public long ServiceDetailId { get; set; }
        public long CompanyId { get; set; }
        public DateTime CreationDateTime { get; set; }
        public string ServerGuid { get; set; }

        public virtual Companies Company { get; set; }
    }
}
