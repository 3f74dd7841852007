/*
 * Describes one site group of a company on a given server: its name, a setting value string, and
 * flags for default, specific settings and deletion.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class AllServerSiteGroups
    {
        public long Id { get; set; }
        public string ServerGuid { get; set; }
        public long CompanyId { get; set; }
        public long SiteGroupId { get; set; }
        public string SiteGroupName { get; set; }
        public string SettingValue { get; set; }
        public bool IsSpecificSettings { get; set; }
        /// <summary>
        /// Deletion is tracked twice, by company here and by branch in IsDeletedByBranch, as two
        /// independent flags.
        /// </summary>
        public bool IsDeletedByCompany { get; set; }
        public bool IsDefault { get; set; }
        public long BranchId { get; set; }
        public bool IsDeletedByBranch { get; set; }
    }
}
