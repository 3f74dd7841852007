/*
 * Sales total and transaction count for one branch on one date.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class SalesTransactions
    {
        public long Id { get; set; }
        public DateTime Date { get; set; }
        public long BranchId { get; set; }
        public int TransactionCount { get; set; }
        /// <summary>
        /// Held as a double, so for example 0.1 + 0.2 gives 0.30000000000000004. Round values
        /// before comparing them.
        /// </summary>
        public double SalesAmount { get; set; }
    }
}
