/*
 * Holds one billing account as plain settable properties with no logic; the partial class lets
 * other declarations add members.
 */
using System;

namespace FensaTix.Database.Billing
{
    public partial class BillingAccount
    {
        public string Id { get; set; }
        public string ServerGuid { get; set; }
        public int EntityType { get; set; }
        public string EntityId { get; set; }
        public double AccountBalance { get; set; }
        public string IsActive { get; set; }
        public DateTime ActivationDate { get; set; }
        public string BillingCycle { get; set; }
        public string PaymentMode { get; set; }
        public DateTime NextBillingDate { get; set; }
        /// <summary>
        /// Nullable, unlike the other dates, so it can be left unset.
        /// </summary>
        public DateTime? LastStatementDate { get; set; }
    }
}
