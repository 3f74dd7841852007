/*
 * Stores the path of one image for an area, keyed by GUID, and holds a reference to that area.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class AreaSpaceImages
    {
        public Guid Id { get; set; }

        public long AreaId { get; set; }

        public string ImagePath { get; set; }

        public virtual Ffareas Area { get; set; }
    }
}
