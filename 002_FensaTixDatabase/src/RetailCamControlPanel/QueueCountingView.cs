/*
 * Holds queue wait and serve figures for an area, branch and company at an integer timestamp, with
 * optional local and UTC times.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class QueueCountingView
    {
        public long Areaid { get; set; }
        public long Branchid { get; set; }
        public long Companyid { get; set; }
        /// <summary>
        /// A float keeps only about seven significant digits.
        /// </summary>
        public float Queuewait { get; set; }
        public float QueueServe { get; set; }
        public int Timestamp { get; set; }
        public DateTime? LocalTime { get; set; }
        public DateTime? Utctime { get; set; }
    }
}
