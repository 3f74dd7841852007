/*
 * Holds a company record like AllServerCompanies, adding server name, server address and reseller
 * name but carrying only a single IsDeactivated flag.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class AllServerCompany
    {
        public string ServerName { get; set; }
        public string ServerAddress { get; set; }
        public string ResellerName { get; set; }
        /// <summary>
        /// Id and CompanyId are separate longs; nothing in this class makes them equal.
        /// </summary>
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
        public bool IsDeactivated { get; set; }
    }
}
