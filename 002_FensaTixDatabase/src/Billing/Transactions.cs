/*
 * One transaction of a billing account, tied to a statement by StatementId, with its type,
 * description, invoice number, currency and UTC date and time.
 */
using System;

namespace FensaTix.Database.Billing
{
    public partial class Transactions
    {
        public string Id { get; set; }
        public string BillingAccountId { get; set; }
        public string StatementId { get; set; }
        public string TransactionType { get; set; }
        public string Description { get; set; }
        public string InvoiceNumber { get; set; }
        public string Currency { get; set; }
        public DateTime TransactionUtcdateTime { get; set; }
    }
}
