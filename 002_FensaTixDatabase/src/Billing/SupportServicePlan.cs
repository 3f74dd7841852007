/*
 * A named support plan of a billing account that refers to another plan through BasePlanId.
 */
using System;

namespace FensaTix.Database.Billing
{
    public partial class SupportServicePlan
    {
        public string Id { get; set; }
        public string BillingAccountId { get; set; }
        public string BasePlanId { get; set; }
        public string Name { get; set; }
    }
}
