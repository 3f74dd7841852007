/*
 * Sets how an area is offered as a bookable space: its capacity, booking time granularity and
 * description, and whether the workspace automation app includes it.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class AreaSpaceConfigurations
    {
        public Guid Id { get; set; }

        public long AreaId { get; set; }

        public long CompanyId { get; set; }

        public long Capacity { get; set; }

        public int BookingTimeGranularity { get; set; }

        public string SpaceDescription { get; set; }

        public bool IncludeInWorkspaceAutomationApp { get; set; }

        public virtual Ffareas Area { get; set; }
    }
}
