/*
 * Stores a company's per-server identity, reseller and partner references, trial status and three
 * separate deactivation flags.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class AllServerCompanies
    {
        public long Id { get; set; }
        public string ServerGuid { get; set; }
        public long CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string CompanyCode { get; set; }
        public string InstallationPin { get; set; }
        public string SageReferenceId { get; set; }
        public long OdooPartnerId { get; set; }
        public bool IsTrialCustomer { get; set; }
        public long ParentCompanyId { get; set; }
        public long ResellerId { get; set; }
        /// <summary>
        /// The three deactivation flags are independent booleans; no code here combines them into
        /// one state.
        /// </summary>
        public bool IsDeactivated { get; set; }
        public bool ModifiedIsDeactivated { get; set; }
        public bool IsDeactivatedFromV9 { get; set; }
    }
}
