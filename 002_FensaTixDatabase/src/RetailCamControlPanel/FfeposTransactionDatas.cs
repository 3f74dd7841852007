/*
 * Entity row holding point-of-sale figures for one branch at one Timestamp, in three parallel sets
 * of transaction count, sales amount and average amount.
 */
#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public class FfeposTransactionDatas
    {
        public long Id { get; set; }
        /// <summary>
        /// Timestamp is a long rather than a DateTime, so readers and writers must agree on its
        /// unit when converting.
        /// </summary>
        public long Timestamp { get; set; }
        public int TransactionCount { get; set; }
        public double AverageAmount { get; set; }
        public double SalesAmount { get; set; }
        /// <summary>
        /// BranchCode and BranchId both identify the branch, and no navigation property links them
        /// to a branch entity.
        /// </summary>
        public string BranchCode { get; set; }
        public long BranchId { get; set; }
        public string PatchStatus { get; set; }
        public int TransactionCount2 { get; set; }
        public double SalesAmount2 { get; set; }
        public double AverageAmount2 { get; set; }
        public int TransactionCount3 { get; set; }
        public double SalesAmount3 { get; set; }
        public double AverageAmount3 { get; set; }
    }
}
