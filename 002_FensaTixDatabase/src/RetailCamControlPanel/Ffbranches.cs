/*
 * Describes a branch (site), including its location, time zone, company and owning user, network
 * and FTP settings, prediction settings, and dwell and visit limits. It is the parent for most
 * other RetailCamControlPanel records: areas, floors, zones, operating hours, reports, targets,
 * cross-shop flows, bookings and site links. Each related kind is exposed as a virtual collection.
 * Most child classes also store a BranchId, and those ids are not kept in step with these
 * collections by anything in this class.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class Ffbranches
    {
        /// <summary>
        /// Sets up 27 collections as empty HashSets, so a new branch can collect children right
        /// away; the four single references (Company, RegionNavigation, User, NotificationGateways)
        /// are not set and start null.
        /// </summary>
        public Ffbranches()
        {
            BookingSchedules = new HashSet<BookingSchedules>();
            BranchWorkspaceDetails = new HashSet<BranchWorkspaceDetails>();
            CustomReportAccesses = new HashSet<CustomReportAccesses>();
            EslTags = new HashSet<EslTags>();
            FfareaProfiles = new HashSet<FfareaProfiles>();
            Ffareas = new HashSet<Ffareas>();
            Ffbranch15MinuteValue = new HashSet<Ffbranch15MinuteValue>();
            FfbranchCrossShopsFromBranchNavigation = new HashSet<FfbranchCrossShops>();
            FfbranchCrossShopsToBranchNavigation = new HashSet<FfbranchCrossShops>();
            FfbranchDailyTargets = new HashSet<FfbranchDailyTargets>();
            FfbranchFloors = new HashSet<FfbranchFloors>();
            FfbranchOperatingHours = new HashSet<FfbranchOperatingHours>();
            FfbranchSpecialOperatingHours = new HashSet<FfbranchSpecialOperatingHours>();
            FfbranchSummaryDailyReports = new HashSet<FfbranchSummaryDailyReports>();
            FfbranchSummaryHourlyReports = new HashSet<FfbranchSummaryHourlyReports>();
            Ffcorridors = new HashSet<Ffcorridors>();
            FfcrossShoppers = new HashSet<FfcrossShoppers>();
            FfuserAccesses = new HashSet<FfuserAccesses>();
            FfzoneSankeyDailies = new HashSet<FfzoneSankeyDailies>();
            Ffzones = new HashSet<Ffzones>();
            MarketingCampaignSites = new HashSet<MarketingCampaignSites>();
            ProductDailySales = new HashSet<ProductDailySales>();
            SiteGroupLinks = new HashSet<SiteGroupLinks>();
            SiteNotesForCustomers = new HashSet<SiteNotesForCustomers>();
            SitePendingIssues = new HashSet<SitePendingIssues>();
            SiteVehicleLinks = new HashSet<SiteVehicleLinks>();
            VirtualReceptionVisitationPurposes = new HashSet<VirtualReceptionVisitationPurposes>();
        }

        public long Id { get; set; }
        public string BranchCode { get; set; }
        public string BranchName { get; set; }
        /// <summary>
        /// Region and RegionAbbr are free text, while RegionId with RegionNavigation is a separate,
        /// nullable link, so the text and the linked region can differ.
        /// </summary>
        public string Region { get; set; }
        public string RegionAbbr { get; set; }
        public string City { get; set; }
        public string CityAbbr { get; set; }
        public string Country { get; set; }
        public string CountryAbbr { get; set; }
        /// <summary>
        /// Timezone and Offset are both strings; this class neither parses them nor checks that
        /// they agree.
        /// </summary>
        public string Timezone { get; set; }
        public string StoreType { get; set; }
        public long CompanyId { get; set; }
        public DateTime UpdatedDateTime { get; set; }
        public long UserId { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double FloorSize { get; set; }
        /// <summary>
        /// The four FTP fields are independent strings, and none of them is required or checked
        /// here.
        /// </summary>
        public string Ftpserver { get; set; }
        public string Ftpdirectory { get; set; }
        public string Ftpusername { get; set; }
        public string Ftppassword { get; set; }
        public string Comment { get; set; }
        public long? RegionId { get; set; }
        public string Offset { get; set; }
        /// <summary>
        /// Deletion is a flag, not row removal; DeleteDate is a non-nullable DateTime, so a branch
        /// that was never deleted still carries a date value, DateTime's default unless it is set.
        /// </summary>
        public bool IsDeleted { get; set; }
        public DateTime DeleteDate { get; set; }
        public bool IsLocalTimeServer { get; set; }
        public string TimeServerAddress { get; set; }
        public string KeyCode { get; set; }
        public int DownloadSpeed { get; set; }
        public int UploadSpeed { get; set; }
        /// <summary>
        /// Upload window bounds are kept as strings, not times, so comparing or ordering them needs
        /// parsing first.
        /// </summary>
        public string VideoUploadStartTime { get; set; }
        public string VideoUploadEndTime { get; set; }
        public string Dns1 { get; set; }
        public string Dns2 { get; set; }
        /// <summary>
        /// ProxyAddress, ProxyPort and the proxy credentials are stored whether or not IsProxy is
        /// true, so readers should check the flag first.
        /// </summary>
        public bool IsProxy { get; set; }
        public string ProxyAddress { get; set; }
        public int ProxyPort { get; set; }
        public string ProxyUsername { get; set; }
        public string ProxyPassword { get; set; }
        public string Subnet { get; set; }
        public string Gateway { get; set; }
        public long Mtu { get; set; }
        public DateTime BranchInstallationDatetime { get; set; }
        public int WindowSize { get; set; }
        /// <summary>
        /// Threshold values for the prediction settings, stored together with WindowSize,
        /// DataPredictionStatus and LastPredictionDateTime.
        /// </summary>
        public double Smapethreshold { get; set; }
        public double Rmsethreshold { get; set; }
        public string DataPredictionStatus { get; set; }
        public DateTime LastPredictionDateTime { get; set; }
        /// <summary>
        /// Branch-level dwell limits; Ffareas has its own pair with the same names, and nothing
        /// here links the two.
        /// </summary>
        public int MinDwellThreshold { get; set; }
        public int MaxDwellThreshold { get; set; }
        public long PulsarServerId { get; set; }
        public bool NeedPatchWifiData { get; set; }
        /// <summary>
        /// Lower and upper limit pairs with no ordering check; the returning-customer pair is int
        /// and the visit-duration pair is double.
        /// </summary>
        public int ReturningCustLowerLimit { get; set; }
        public int ReturningCustUpperLimit { get; set; }
        public double VisitDurationLowerLimit { get; set; }
        public double VisitDurationUpperLimit { get; set; }
        public string StoreImage { get; set; }

        public virtual Companies Company { get; set; }
        public virtual Ffregions RegionNavigation { get; set; }
        public virtual Users User { get; set; }
        /// <summary>
        /// A single reference despite its plural name, not a collection, so the constructor does
        /// not initialise it.
        /// </summary>
        public virtual NotificationGateways NotificationGateways { get; set; }
        public virtual ICollection<BookingSchedules> BookingSchedules { get; set; }
        public virtual ICollection<BranchWorkspaceDetails> BranchWorkspaceDetails { get; set; }
        public virtual ICollection<CustomReportAccesses> CustomReportAccesses { get; set; }
        public virtual ICollection<EslTags> EslTags { get; set; }
        public virtual ICollection<FfareaProfiles> FfareaProfiles { get; set; }
        public virtual ICollection<Ffareas> Ffareas { get; set; }
        public virtual ICollection<Ffbranch15MinuteValue> Ffbranch15MinuteValue { get; set; }
        /// <summary>
        /// Two collections of FfbranchCrossShops, one for rows where this branch is FromBranch and
        /// one where it is ToBranch.
        /// </summary>
        public virtual ICollection<FfbranchCrossShops> FfbranchCrossShopsFromBranchNavigation { get; set; }
        public virtual ICollection<FfbranchCrossShops> FfbranchCrossShopsToBranchNavigation { get; set; }
        public virtual ICollection<FfbranchDailyTargets> FfbranchDailyTargets { get; set; }
        public virtual ICollection<FfbranchFloors> FfbranchFloors { get; set; }
        public virtual ICollection<FfbranchOperatingHours> FfbranchOperatingHours { get; set; }
        public virtual ICollection<FfbranchSpecialOperatingHours> FfbranchSpecialOperatingHours { get; set; }
        public virtual ICollection<FfbranchSummaryDailyReports> FfbranchSummaryDailyReports { get; set; }
        public virtual ICollection<FfbranchSummaryHourlyReports> FfbranchSummaryHourlyReports { get; set; }
        public virtual ICollection<Ffcorridors> Ffcorridors { get; set; }
        public virtual ICollection<FfcrossShoppers> FfcrossShoppers { get; set; }
        public virtual ICollection<FfuserAccesses> FfuserAccesses { get; set; }
        public virtual ICollection<FfzoneSankeyDailies> FfzoneSankeyDailies { get; set; }
        public virtual ICollection<Ffzones> Ffzones { get; set; }
        public virtual ICollection<MarketingCampaignSites> MarketingCampaignSites { get; set; }
        public virtual ICollection<ProductDailySales> ProductDailySales { get; set; }
        public virtual ICollection<SiteGroupLinks> SiteGroupLinks { get; set; }
        public virtual ICollection<SiteNotesForCustomers> SiteNotesForCustomers { get; set; }
        public virtual ICollection<SitePendingIssues> SitePendingIssues { get; set; }
        public virtual ICollection<SiteVehicleLinks> SiteVehicleLinks { get; set; }
        public virtual ICollection<VirtualReceptionVisitationPurposes> VirtualReceptionVisitationPurposes { get; set; }
    }
}
