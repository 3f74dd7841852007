/*
 * Floor plan for a branch, holding its name, source path, distance and scale values, serialized
 * plan data, canvas width, owner ids, a deleted flag and a Guid. It owns the area plots and device
 * plots placed on it.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class SiteFloorplanDetails
    {
        public SiteFloorplanDetails()
        {
            // Both plot sets start empty, so plots can be added to a new plan without null checks.
            AreaPlots = new HashSet<AreaPlots>();
            DevicePlots = new HashSet<DevicePlots>();
        }

        public long Id { get; set; }
        public string FloorplanName { get; set; }
        public string FloorplanSourcePath { get; set; }
        public long BranchId { get; set; }
        public long ActualDistance { get; set; }
        public long FloorplanScaleValue { get; set; }
        public string FloorplanData { get; set; }
        public string CurrentDeviceId { get; set; }
        public long CanvasBaseWidth { get; set; }
        public string ServerGuid { get; set; }
        public long CompanyId { get; set; }
        public bool IsDeleted { get; set; }
        public DateTime? LastUpdatedDateTime { get; set; }
        public long UserId { get; set; }
        public Guid FloorplanGuid { get; set; }
        /// <summary>
        /// EntityTypeId, EntityType and ExistenceType are nullable and may be unset.
        /// </summary>
        public long? EntityTypeId { get; set; }
        public int? EntityType { get; set; }
        public int? ExistenceType { get; set; }

        public virtual ICollection<AreaPlots> AreaPlots { get; set; }
        public virtual ICollection<DevicePlots> DevicePlots { get; set; }
    }
}
