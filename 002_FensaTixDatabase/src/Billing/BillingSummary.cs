/*
 * A billing summary record that ties a billing account, financial year and plan to a reference
 * name, currency, tax code, counter and a start-to-end period. The class is partial, so other
 * declarations may add members to it.
 */
using System;

namespace FensaTix.Database.Billing
{
    public partial class BillingSummary
    {
        public string Id { get; set; }
        public string BillingAccountId { get; set; }
        public string FinancialYearId { get; set; }
        public string PlanId { get; set; }
        public string ReferenceName { get; set; }
        public string Currency { get; set; }
        public string TaxCode { get; set; }
        public string IsActual { get; set; }
        public long Counter { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
