/*
 * Holds a nullable count per usage kind for one device serial on a server and branch, so null
 * stays apart from zero.
 */
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class DeviceUsageConfigurationView
    {
        public string Serial { get; set; }

        public string ServerGuid { get; set; }

        public long BranchId { get; set; }

        public int? MainEntrance { get; set; }

        public int? Entrance { get; set; }

        public int? Queue { get; set; }

        /// <summary>
        /// QueuePickup appears here and in DeviceHealthCheckView but not in DeviceListView.
        /// </summary>
        public int? QueuePickup { get; set; }

        public int? Heatmap { get; set; }

        public int? AreaCounting { get; set; }

        public int? Seat { get; set; }

        public int? SpaceOccupancy { get; set; }

        public int? WifiCounting { get; set; }
    }
}
