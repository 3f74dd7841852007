/*
 * Links a serial to a branch under a Guid id, with Branch as the object link.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class SiteVehicleLinks
    {
        public Guid Id { get; set; }
        public long BranchId { get; set; }
        public string Serial { get; set; }

        public virtual Ffbranches Branch { get; set; }
    }
}
