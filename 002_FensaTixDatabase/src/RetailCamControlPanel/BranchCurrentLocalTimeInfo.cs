using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class BranchCurrentLocalTimeInfo
    {
        /// <summary>
        /// One row per branch.
        /// </summary>
        public long BranchId { get; set; }
        public string BranchName { get; set; }
        public string BranchCode { get; set; }
        /// <summary>
        /// Local time of last HQ TDA execution to update metrics
        /// </summary>
        public DateTime? LastHourEndTime { get; set; }
        /// <summary>
        /// Both current times are nullable, so check them before doing date arithmetic.
        /// </summary>
        public DateTime? CurrentUtcTime { get; set; }
        public DateTime? CurrentLocalTime { get; set; }
        /// <summary>
        /// The time zone name used for the local time.
        /// </summary>
        public string DbtimeZoneName { get; set; }
        public bool IsDayOff { get; set; }
        /// <summary>
        /// use with CompletedDay attribute to determine
        /// last updated datetime for metrics.
        /// </summary>
        public DateTime? CompletedValueTimestamp { get; set; }
        /// <summary>
        /// Opening times are kept as strings, so parse them before comparing.
        /// </summary>
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        /// <summary>
        /// Last terminated day for day complete TDA used for auto compute
        /// metrics. Last executed day for auto import tda will be based on 
        /// CompletedValueTimestamp for today and then follow by yesterday and 
        /// this value indicate the latest successfully executed day (yesterday).
        /// We use this value to populate missing metrics if TDA error out and
        /// failed to execute for a few days.
        /// </summary>
        public int CompletedDay { get; set; }
    }
}
