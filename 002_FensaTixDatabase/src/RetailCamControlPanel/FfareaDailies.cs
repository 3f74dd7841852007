/*
 * Keeps one day of figures for an area: in and out counts, new and returning customers, Wi-Fi
 * counts split by interval, average dwell time with its min and max thresholds, and a target
 * visitor count.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class FfareaDailies
    {
        public long Id { get; set; }
        public long AreaId { get; set; }
        public DateTime Date { get; set; }
        public int ValueIn { get; set; }
        public int ValueOut { get; set; }
        public int ReturningCustomer { get; set; }
        public int LessIntervalWifiCount { get; set; }
        public int BetweenIntervalWifiCount { get; set; }
        public int OverIntervalMinWifiCount { get; set; }
        public double AverageDwellTime { get; set; }
        public int MinDwellThreshold { get; set; }
        public int MaxDwellThreshold { get; set; }
        public int NewCustomer { get; set; }
        public int TargetVisitorCount { get; set; }

        /// <summary>
        /// Area navigates to the Ffareas record for this row's area.
        /// </summary>
        public virtual Ffareas Area { get; set; }
    }
}
