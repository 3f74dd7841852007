/*
 * Carries one diagnosis row per time and branch, putting Wi-Fi scaling, radius and thresholds next
 * to hourly and daily outside-traffic counts for camera and site. Every field is nullable.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class DiagnosisWifiSpikeAndHoleView
    {
        /// <summary>
        /// C# lets this property share the name of its type, System.DateTime.
        /// </summary>
        public DateTime? DateTime { get; set; }

        public int? BranchId { get; set; }

        public string BranchName { get; set; }

        public int? CounterWifiScalingFactor { get; set; }

        public int? Wifiradius { get; set; }

        public int? WifiThreshold { get; set; }

        public int? ShopperThreshold { get; set; }

        public int? CamHourlyOutsideTraffic { get; set; }

        public int? SiteHourlyOutsideTraffic { get; set; }

        public int? CamDailyOutsideTraffic { get; set; }

        public int? SiteDailyOutsideTraffic { get; set; }
    }
}
