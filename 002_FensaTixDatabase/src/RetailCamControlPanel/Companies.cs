/*
 * Central company record: identity, product flags, database connection details, deletion and
 * deactivation state, parent and reseller ids, and the navigation properties that hang the
 * company's routes, stations, branches, settings, templates and other owned rows off it. The
 * constructor starts each of the 26 collections as an empty HashSet, while the five single
 * references (User, CompanyCards, CompanyCounterSettings, CompanySettings, HotspotSettings) start
 * null until assigned. Nothing else here runs logic, so keeping related fields consistent lies
 * with callers.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class Companies
    {
        /// <summary>
        /// BusRoutes, BusStations, CompanyBusPostProcessLogs, CompanyBusPostProcesses and
        /// ConfigurationUserGroups do not override Equals, so their sets compare by reference: two
        /// objects with the same Id are both kept, but adding the same object twice stores it once.
        /// </summary>
        public Companies()
        {
            BusRoutes = new HashSet<BusRoutes>();
            BusStations = new HashSet<BusStations>();
            CompanyBusPostProcessLogs = new HashSet<CompanyBusPostProcessLogs>();
            CompanyBusPostProcesses = new HashSet<CompanyBusPostProcesses>();
            ConfigurationUserGroups = new HashSet<ConfigurationUserGroups>();
            Ffbranches = new HashSet<Ffbranches>();
            FfdataSettings = new HashSet<FfdataSettings>();
            FfpageAccessCompanies = new HashSet<FfpageAccessCompanies>();
            Ffregions = new HashSet<Ffregions>();
            HotspotEmails = new HashSet<HotspotEmails>();
            Locations = new HashSet<Locations>();
            MagicMirrorCompanyLinks = new HashSet<MagicMirrorCompanyLinks>();
            MarketingTrackerReports = new HashSet<MarketingTrackerReports>();
            MessageTemplates = new HashSet<MessageTemplates>();
            MetricDefinitions = new HashSet<MetricDefinitions>();
            ProductBrands = new HashSet<ProductBrands>();
            ProductCategories = new HashSet<ProductCategories>();
            Products = new HashSet<Products>();
            PublicHolidayConfigurations = new HashSet<PublicHolidayConfigurations>();
            ReportFolders = new HashSet<ReportFolders>();
            ScheduledNotifications = new HashSet<ScheduledNotifications>();
            ServiceSubscriptions = new HashSet<ServiceSubscriptions>();
            UserDefinedImportFileHeaderMappings = new HashSet<UserDefinedImportFileHeaderMappings>();
            WidgetSsiTemplates = new HashSet<WidgetSsiTemplates>();
            WorkWeekConfigurations = new HashSet<WorkWeekConfigurations>();
            WorkspacePeriods = new HashSet<WorkspacePeriods>();
        }

        public long Id { get; set; }
        public string CompanyCode { get; set; }
        public string CompanyName { get; set; }
        /// <summary>
        /// NurseryCam, RetailCam, MagicMirror and FensaTix are independent product flags; a company
        /// may have any mix of them.
        /// </summary>
        public bool NurseryCam { get; set; }
        public bool RetailCam { get; set; }
        public bool MagicMirror { get; set; }
        public bool FensaTix { get; set; }
        /// <summary>
        /// ConnectionString is stored alongside ServerName, DatabaseName, DatabaseUsername and
        /// DatabasePassword; nothing here builds one from the others, so updating one leaves the
        /// rest unchanged.
        /// </summary>
        public string ConnectionString { get; set; }
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string DatabaseUsername { get; set; }
        public string DatabasePassword { get; set; }
        public DateTime UpdatedDateTime { get; set; }
        /// <summary>
        /// UserId is nullable, so a company can exist with no linked user; it pairs by name with
        /// the User reference below.
        /// </summary>
        public long? UserId { get; set; }
        public bool ShowOutValue { get; set; }
        public string ResellerCompanyCode { get; set; }
        /// <summary>
        /// ExportCount is a string, not a number, so any arithmetic on it needs parsing first.
        /// </summary>
        public string ExportCount { get; set; }
        /// <summary>
        /// IsDeleted and DeleteDate are set separately; nothing here stamps DeleteDate when the
        /// flag changes, and IsDeactivated is a third, independent state.
        /// </summary>
        public bool IsDeleted { get; set; }
        public DateTime? DeleteDate { get; set; }
        public string InstallationPin { get; set; }
        /// <summary>
        /// ParentCompanyId, ResellerId and OdooPartnerId are non-nullable longs, so a new instance
        /// holds 0 in each until set; unlike UserId they cannot mark absence with null.
        /// </summary>
        public long ParentCompanyId { get; set; }
        public long ResellerId { get; set; }
        public long OdooPartnerId { get; set; }
        /// <summary>
        /// OccupancyControl is a bool here but an int on CompanySettings, so the two are not
        /// interchangeable.
        /// </summary>
        public bool OccupancyControl { get; set; }
        public string CompanyLogoUrl { get; set; }
        public Guid MmcpCompanyId { get; set; }
        public bool IsDeactivated { get; set; }
        public string GraviteePlanId { get; set; }
        public string GraviteeApikey { get; set; }


        public virtual Users User { get; set; }
        public virtual CompanyCards CompanyCards { get; set; }
        public virtual CompanyCounterSettings CompanyCounterSettings { get; set; }
        public virtual CompanySettings CompanySettings { get; set; }
        public virtual HotspotSettings HotspotSettings { get; set; }
        public virtual ICollection<BusRoutes> BusRoutes { get; set; }
        public virtual ICollection<BusStations> BusStations { get; set; }
        public virtual ICollection<CompanyBusPostProcessLogs> CompanyBusPostProcessLogs { get; set; }
        public virtual ICollection<CompanyBusPostProcesses> CompanyBusPostProcesses { get; set; }
        public virtual ICollection<ConfigurationUserGroups> ConfigurationUserGroups { get; set; }
        public virtual ICollection<Ffbranches> Ffbranches { get; set; }
        public virtual ICollection<FfdataSettings> FfdataSettings { get; set; }
        public virtual ICollection<FfpageAccessCompanies> FfpageAccessCompanies { get; set; }
        public virtual ICollection<Ffregions> Ffregions { get; set; }
        public virtual ICollection<HotspotEmails> HotspotEmails { get; set; }
        public virtual ICollection<Locations> Locations { get; set; }
        public virtual ICollection<MagicMirrorCompanyLinks> MagicMirrorCompanyLinks { get; set; }
        public virtual ICollection<MarketingTrackerReports> MarketingTrackerReports { get; set; }
        public virtual ICollection<MessageTemplates> MessageTemplates { get; set; }
        public virtual ICollection<MetricDefinitions> MetricDefinitions { get; set; }
        public virtual ICollection<ProductBrands> ProductBrands { get; set; }
        public virtual ICollection<ProductCategories> ProductCategories { get; set; }
        public virtual ICollection<Products> Products { get; set; }
        public virtual ICollection<PublicHolidayConfigurations> PublicHolidayConfigurations { get; set; }
        public virtual ICollection<ReportFolders> ReportFolders { get; set; }
        public virtual ICollection<ScheduledNotifications> ScheduledNotifications { get; set; }
        public virtual ICollection<ServiceSubscriptions> ServiceSubscriptions { get; set; }
        public virtual ICollection<UserDefinedImportFileHeaderMappings> UserDefinedImportFileHeaderMappings { get; set; }
        public virtual ICollection<WidgetSsiTemplates> WidgetSsiTemplates { get; set; }
        public virtual ICollection<WorkWeekConfigurations> WorkWeekConfigurations { get; set; }
        public virtual ICollection<WorkspacePeriods> WorkspacePeriods { get; set; }
    }
}
