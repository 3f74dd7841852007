/*
 * Site data models. SiteVM describes one site: location, timezone, a financial entity link, and
 * regular and special operating hours using the RetailCamControlPanel database types. It also
 * holds site group ids and a video upload window. SiteFinancialEntityVM links a financial entity
 * to a company, branch and server. SyncAllServerBranchVM bundles branch, site group and area lists
 * with an int Generate value.
 */
using System.Collections.Generic;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.DomainObject.ViewModel
{
    public class SiteFinancialEntityVM
    {
        /// <summary>
        /// The initialiser matches the default a long already has, so an unassigned id reads as 0.
        /// </summary>
        public long FinancialEntityId { get; set; } = 0;
        public long CompanyId { get; set; }
        public long BranchId { get; set; }
        public string ServerGuid { get; set; }
    }

    public class SiteVM
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string SiteCode { get; set; }
        public long CompanyId { get; set; }
        public string CountryAbbr { get; set; }
        public string Country { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string Timezone { get; set; }
        public long UserId { get; set; }
        public SiteFinancialEntityVM financialEntityVM { get; set; }

        public List<FfbranchOperatingHours> operatingHours { get; set; }
        public List<FfbranchSpecialOperatingHours> specialOperatingHours { get; set; }
        public List<long> siteGroup { get; set; }
        /// <summary>
        /// The upload window bounds are strings, so their format is set by whoever fills them.
        /// </summary>
        public string VideoUploadStartTime { get; set; }
        public string VideoUploadEndTime { get; set; }
    }

    public class SyncAllServerBranchVM
    {
        public List<AllServerBranches>  AllServerBranchList { get; set; }
        public List<AllServerSiteGroups> AllServerSiteGroupList { get; set; }
        public List<AllServerAreas> AllServerAreaList { get; set; }
        /// <summary>
        /// Defaults to 0, the same value an int has without the initialiser.
        /// </summary>
        public int Generate { get; set; } = 0;
    }
}
