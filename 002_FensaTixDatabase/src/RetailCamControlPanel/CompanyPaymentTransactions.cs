/*
 * One payment by a company for a financial entity: decimal Amount, transaction number, and Status
 * and SageType as bare long codes.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class CompanyPaymentTransactions
    {
        public long Id { get; set; }
        public string ServerGuid { get; set; }
        public long CompanyId { get; set; }
        public long FinancialEntityId { get; set; }
        /// <summary>
        /// The transaction time is nullable, so a row may have no time yet.
        /// </summary>
        public DateTime? TransactionUtcDateTime { get; set; }
        public decimal Amount { get; set; }
        public string TransactionNumber { get; set; }
        public long Status { get; set; }
        public long SageType { get; set; }
    }
}
