/*
 * Input shape for one branch's point-of-sale figures, with the same field names as
 * FfeposTransactionDatas but different numeric types.
 */
#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public class InsertIntoFfePosTransactionDatas
    {
        /// <summary>
        /// Timestamp, TransactionCount and SalesAmount are nullable, so copying them into the
        /// non-nullable stored fields needs a null check or a default.
        /// </summary>
        public int? Timestamp { get; set; }
        public long BranchId { get; set; }
        public string BranchCode { get; set; }
        public int? TransactionCount { get; set; }
        public decimal? SalesAmount { get; set; }
        public int AverageAmount { get; set; }
        public int SalesAmount2 { get; set; }
        public int AverageAmount2 { get; set; }
        public int TransactionCount2 { get; set; }
        public int SalesAmount3 { get; set; }
        public int AverageAmount3 { get; set; }
        public int TransactionCount3 { get; set; }
    }
}
