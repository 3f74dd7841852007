/*
 * Daily summary row per camera, linked to Ffcameras through CameraId. It holds in and out counts,
 * outside traffic, turn-in rate, Wi-Fi count buckets, new, weekly and monthly customers and
 * cross-shopping figures, alongside branch and company ids.
 */
#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public class FfreportSummaryDailies
    {
        public long Id { get; set; }
        /// <summary>
        /// Date is a long, not a DateTime, so it sorts and compares as a plain number.
        /// </summary>
        public long Date { get; set; }
        public long CameraId { get; set; }
        public string CameraName { get; set; }
        public int ValueIn { get; set; }
        public int ValueOut { get; set; }
        public int OutsideTraffic { get; set; }
        public double TurnInRate { get; set; }
        public int FifteenMinWifiCount { get; set; }
        public int ThirteenMinWifiCount { get; set; }
        public int OverWifiCount { get; set; }
        public int NewCustomer { get; set; }
        public int WeeklyCustomer { get; set; }
        public int MonthlyCustomer { get; set; }
        /// <summary>
        /// The Macs fields are plain strings, and any list format inside them is set by whatever
        /// writes them.
        /// </summary>
        public string CustomerMacs { get; set; }
        public string WeeklyCustomerMacs { get; set; }
        public string MonthlyCustomerMacs { get; set; }
        public long BranchId { get; set; }
        public long CompanyId { get; set; }
        public double AverageDwellTime { get; set; }
        public string PatchStatus { get; set; }
        public int CrossShopper1 { get; set; }
        public int CrossShopper2 { get; set; }
        public int CrossShopper3 { get; set; }
        /// <summary>
        /// TopCrossShop values are longs, while the CrossShopper counts beside them are ints.
        /// </summary>
        public long TopCrossShop1 { get; set; }
        public long TopCrossShop2 { get; set; }
        public long TopCrossShop3 { get; set; }
        /// <summary>
        /// IsAggregated is an int rather than a bool, so it can hold more than two states.
        /// </summary>
        public int IsAggregated { get; set; }

        public virtual Ffcameras Camera { get; set; }
    }
}
