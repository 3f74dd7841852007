/*
 * Lists one amenity name for an area within a company, keyed by GUID, and holds a reference to
 * that area.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class AreaSpaceAmenities
    {
        public Guid Id { get; set; }

        public long AreaId { get; set; }

        public long CompanyId { get; set; }

        public string Amenity { get; set; }

        public virtual Ffareas Area { get; set; }
    }
}
