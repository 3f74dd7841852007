/*
 * Records one bandwidth sample for a device serial: receive and transmit figures for the eth0,
 * wlan0 and VPN interfaces, a local server time, a numeric timestamp and a status code.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class BandwidthMonitorings
    {
        public long Id { get; set; }
        public int RxEth0 { get; set; }
        public int TxEth0 { get; set; }
        public int RxWlan0 { get; set; }
        public int TxWlan0 { get; set; }
        /// <summary>
        /// Timestamp value as per local server time
        /// </summary>
        public DateTime LocalDateTime { get; set; }
        public int RxVpn { get; set; }
        public int TxVpn { get; set; }
        public string Serial { get; set; }
        /// <summary>
        /// Sits beside LocalDateTime, so each sample carries both a numeric timestamp and a local
        /// DateTime.
        /// </summary>
        public long Timestamp { get; set; }
        /// <summary>
        /// 0-NA,1-Connected,2-SpeedTestStarted,3-FfSpeedTestStarted,4-FfSpeedTestCompleted&NotSent,5-SpeedTestCompleted&NotSent,6-SpeedTestCompletedAndSent,9-FfSpeedTestCompletedAndSent
        /// </summary>
        public int Status { get; set; }
    }
}
