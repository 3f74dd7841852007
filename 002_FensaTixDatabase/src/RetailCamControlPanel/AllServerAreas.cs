/*
 * Holds one area's settings per server: dwell thresholds and exclusions, visitor target, operating
 * hours and naming.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class AllServerAreas
    {
        public long Id { get; set; }
        public long BranchId { get; set; }
        public long ParentAreaId { get; set; }
        public string ServerGuid { get; set; }
        /// <summary>
        /// Min and max pairs are not checked against each other here, so a minimum above its
        /// maximum can be stored.
        /// </summary>
        public int MinDwellThreshold { get; set; }
        public int MaxDwellThreshold { get; set; }
        public int MinDwellExclude { get; set; }
        public int MaxDwellExclude { get; set; }
        public int TargetVisitorCount { get; set; }
        public string OperatingHour { get; set; }
        public long AreaId { get; set; }
        public DateTime UpdatedDateTime { get; set; }
        public bool FollowSiteOperatingHour { get; set; }
        public string AreaName { get; set; }
        public int AreaType { get; set; }
        public string AreaCode { get; set; }
    }
}
