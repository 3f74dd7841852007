/*
 * One support plan row for a server and optional company: contract type and monthly rate, warranty
 * year counts and rate, currency, active flag, free-plan years and charging frequency.
 */
namespace FensaTix.Database.ResellerPortal
{
    public class SupportPlans
    {
        public long Id { get; set; }
        public string ServerGuid { get; set; }
        public long? CompanyId { get; set; }
        public long? SupportContractTypeId { get; set; }
        public decimal? SupportContractMonthlyRate { get; set; }
        public long? ExtendedWarrantyYearCount { get; set; }
        public decimal? ExtendedWarrantyMonthlyRate { get; set; }
        public long? OriginalWarrantyYearCount { get; set; }
        public string CompanyCurrency { get; set; }
        /// <summary>
        /// Nullable, so the active state can be true, false or unset.
        /// </summary>
        public bool? IsSupportPlanActive { get; set; }
        public int FreeSupportPlanYearCount { get; set; }
        public long Feid { get; set; }
        public int ChargingFrequency { get; set; }
    }
}
