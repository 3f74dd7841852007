/*
 * A statement record for a billing account, holding its reference, currency and counter, the date
 * it was created, the start-to-end period it covers, and the date payment is due by.
 */
using System;

namespace FensaTix.Database.Billing
{
    public partial class Statements
    {
        public string Id { get; set; }
        public string BillingAccountId { get; set; }
        public string ReferenceId { get; set; }
        public string Currency { get; set; }
        public long Counter { get; set; }
        public DateTime StatementCreationDate { get; set; }
        public DateTime StatementStartDate { get; set; }
        public DateTime StatementEndDate { get; set; }
        public DateTime PaymentDueBy { get; set; }
    }
}
