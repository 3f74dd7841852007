/*
 * The date range, from DateFrom to DateTo, that one financial year of a billing account covers.
 */
using System;

namespace FensaTix.Database.Billing
{
    public partial class FinancialYear
    {
        public string Id { get; set; }
        public string BillingAccountId { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
    }
}
