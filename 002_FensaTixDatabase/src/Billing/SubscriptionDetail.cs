/*
 * Records which plan a billing account is subscribed to and over which start-to-end date range.
 */
using System;

namespace FensaTix.Database.Billing
{
    public partial class SubscriptionDetail
    {
        public string Id { get; set; }
        public string BillingAccountId { get; set; }
        public string PlanId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
