/*
 * Tracks one request to create a company account, from requested names and contact details through
 * confirmation and creation flags to the resulting CompanyId.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class CompanyCreationRequests
    {
        public long Id { get; set; }
        public string ServerGuid { get; set; }
        public string CompanyName { get; set; }
        public string UserName { get; set; }
        public string UserDisplayName { get; set; }
        public string UserEmailAddress { get; set; }
        /// <summary>
        /// IsCreated, IsDetailsConfirmed, IsOdooPartnerIdUpdated, IsSageAccountCreated and
        /// IsFinancialEntityCreated are independent bools; nothing here orders them or updates
        /// LastUpdateDateTime when one changes.
        /// </summary>
        public bool IsCreated { get; set; }
        public DateTime? CreateDateTime { get; set; }
        public long OdooPartnerId { get; set; }
        public long ResellerId { get; set; }
        public bool IsOdooPartnerIdUpdated { get; set; }
        public bool IsDetailsConfirmed { get; set; }
        public string Message { get; set; }
        public bool IsSageAccountCreated { get; set; }
        public string CustomerDetails { get; set; }
        public bool ShouldResendActivationEmail { get; set; }
        public bool IsResellerAccount { get; set; }
        public long AccountManagerId { get; set; }
        public string SalesOrderId { get; set; }
        public string SageReferenceId { get; set; }
        public DateTime? LastUpdateDateTime { get; set; }
        public bool IsFinancialEntityCreated { get; set; }
        public string CompanyCurrency { get; set; }
        public long SupportContractTypeId { get; set; }
        /// <summary>
        /// The rate is decimal, so it keeps exact decimal digits; ProductType and RequestType are
        /// bare int codes.
        /// </summary>
        public decimal SupportContractMonthlyRate { get; set; }
        public string RequestFinancialEntityName { get; set; }
        public int ProductType { get; set; }
        public int RequestType { get; set; }
        /// <summary>
        /// CompanyId is non-nullable, so before a company exists it holds 0 rather than null.
        /// </summary>
        public long CompanyId { get; set; }
    }
}
