/*
 * Entity Framework Core context for the control panel database, exposing its tables and views as
 * DbSets. When it is created without options, OnConfiguring takes the connection from the
 * RetailCamControlPanelDF entry; when created with options, it uses those. OnModelCreating adds
 * what EF Core conventions cannot infer: single or composite primary keys where no property is
 * named Id or <Type>Id, keyless mappings for two views, and explicit foreign keys where one entity
 * points at the same table twice. Some types set up there have no DbSet here; Entity<T>() still
 * adds them to the model, so they are reached through Set<T>().
 */
using Microsoft.EntityFrameworkCore;

namespace FensaTix.Database.RetailCamControlPanel
{
    /// <summary>
    /// The control panel tables: companies, branches, cameras, users and their settings. The provider
    /// follows the DBProviderType of the RetailCamControlPanelDF entry.
    /// </summary>
    public class RetailCamControlPanelContext : DbContext
    {
        /// <summary>
        /// Used with new; OnConfiguring then supplies the provider and connection string.
        /// </summary>
        public RetailCamControlPanelContext()
        {
        }

        /// <summary>
        /// Options passed here leave the builder configured, so OnConfiguring keeps them and never
        /// consults Config.json.
        /// </summary>
        public RetailCamControlPanelContext(DbContextOptions<RetailCamControlPanelContext> options)
            : base(options)
        {
        }

        /// <summary>
        /// Each DbSet is named after its table by EF Core convention, so renaming a property
        /// changes the table it maps to.
        /// </summary>
        public virtual DbSet<ActualStaffSchedules> ActualStaffSchedules { get; set; }
        public virtual DbSet<AllCounterAllocationHistories> AllCounterAllocationHistories { get; set; }
        public virtual DbSet<AllServerAreas> AllServerAreas { get; set; }
        public virtual DbSet<AllServerBranches> AllServerBranches { get; set; }
        /// <summary>
        /// This view has a composite key set in OnModelCreating, so EF Core tracks its rows like
        /// those of a table.
        /// </summary>
        public virtual DbSet<AllServerBranchView> AllServerBranchView { get; set; }
        public virtual DbSet<AllServerCompanies> AllServerCompanies { get; set; }
        public virtual DbSet<AllServerConfigurationUserGroups> AllServerConfigurationUserGroups { get; set; }
        public virtual DbSet<AllServerDeviceView> AllServerDeviceView { get; set; }
        public virtual DbSet<AllServerFfuserAccesses> AllServerFfuserAccesses { get; set; }
        public virtual DbSet<AllServerSiteGroups> AllServerSiteGroups { get; set; }
        public virtual DbSet<AllServerUserGroupLinks> AllServerUserGroupLinks { get; set; }
        public virtual DbSet<AllServerUsers> AllServerUsers { get; set; }
        public virtual DbSet<AllServerUserSiteGroupLinks> AllServerUserSiteGroupLinks { get; set; }
        public virtual DbSet<AnnouncementMessages> AnnouncementMessages { get; set; }
        public virtual DbSet<AppInstances> AppInstances { get; set; }
        public virtual DbSet<AreaConfigurationSettings> AreaConfigurationSettings { get; set; }
        public virtual DbSet<AreaGroupingConfigurations> AreaGroupingConfigurations { get; set; }
        public virtual DbSet<AreaGroupTypes> AreaGroupTypes { get; set; }
        /// <summary>
        /// This view is mapped without a key, so its rows can be queried but are never tracked.
        /// </summary>
        public virtual DbSet<AreaGroupView> AreaGroupView { get; set; }
        public virtual DbSet<AreaPlots> AreaPlots { get; set; }
        public virtual DbSet<AreaStaffHours> AreaStaffHours { get; set; }
        public virtual DbSet<BetaCubeCredentials> BetaCubeCredentials { get; set; }
        public virtual DbSet<BookingSchedules> BookingSchedules { get; set; }
        /// <summary>
        /// The property is BusBusTripLinks while its type is BusBusTripLink; callers use the
        /// property name.
        /// </summary>
        public virtual DbSet<BusBusTripLink> BusBusTripLinks { get; set; }
        public virtual DbSet<BusDetails> BusDetails { get; set; }
        public virtual DbSet<BusRoutes> BusRoutes { get; set; }
        public virtual DbSet<BusStations> BusStations { get; set; }
        public virtual DbSet<BusTicketSalesDatas> BusTicketSalesDatas { get; set; }
        public virtual DbSet<BusTrips> BusTrips { get; set; }
        public virtual DbSet<BusTripStationLinks> BusTripStationLinks { get; set; }
        public virtual DbSet<CameraLineSettings> CameraLineSettings { get; set; }
        public virtual DbSet<Companies> Companies { get; set; }
        public virtual DbSet<CompanyCounterSettings> CompanyCounterSettings { get; set; }
        public virtual DbSet<CompanyCredits> CompanyCredits { get; set; }
        public virtual DbSet<CompanyDeviceUsageBills> CompanyDeviceUsageBills { get; set; }
        public virtual DbSet<CompanyEntityLinks> CompanyEntityLinks { get; set; }
        public virtual DbSet<CompanyPageLinks> CompanyPageLinks { get; set; }
        public virtual DbSet<CompanyPaymentAccounts> CompanyPaymentAccounts { get; set; }
        public virtual DbSet<CompanyPaymentTransactions> CompanyPaymentTransactions { get; set; }
        public virtual DbSet<CompanySettings> CompanySettings { get; set; }
        public virtual DbSet<CompanySupportContractSubscriptions> CompanySupportContractSubscriptions { get; set; }
        public virtual DbSet<ConfigurationUserGroups> ConfigurationUserGroups { get; set; }
        public virtual DbSet<CounterAllocationHistories> CounterAllocationHistories { get; set; }
        public virtual DbSet<CounterHealthChecks> CounterHealthChecks { get; set; }
        public virtual DbSet<CounterUsageConfigurations> CounterUsageConfigurations { get; set; }
        public virtual DbSet<CreditConsumptions> CreditConsumptions { get; set; }
        public virtual DbSet<Credits> Credits { get; set; }
        public virtual DbSet<CustomReportAccesses> CustomReportAccesses { get; set; }
        public virtual DbSet<CustomReports> CustomReports { get; set; }
        public virtual DbSet<DashboardFolderLinks> DashboardFolderLinks { get; set; }
        public virtual DbSet<DashboardInstances> DashboardInstances { get; set; }
        public virtual DbSet<DashboardReportStorages> DashboardReportStorages { get; set; }
        public virtual DbSet<DashboardTemplates> DashboardTemplates { get; set; }
        public virtual DbSet<DatasetEnums> DatasetEnums { get; set; }
        public virtual DbSet<DatasetGranularityEntityLinks> DatasetGranularityEntityLinks { get; set; }
        public virtual DbSet<DatasetMetricLinks> DatasetMetricLinks { get; set; }
        public virtual DbSet<Datasets> Datasets { get; set; }
        public virtual DbSet<DatasetTimeResolutionLinks> DatasetTimeResolutionLinks { get; set; }
        public virtual DbSet<DateCommentDetails> DateCommentDetails { get; set; }
        public virtual DbSet<DeviceBandwidths> DeviceBandwidths { get; set; }
        public virtual DbSet<DeviceConfigurationJobs> DeviceConfigurationJobs { get; set; }
        public virtual DbSet<DeviceConfigurations> DeviceConfigurations { get; set; }
        public virtual DbSet<DevicePathmapStatus> DevicePathmapStatus { get; set; }
        public virtual DbSet<DevicePlots> DevicePlots { get; set; }
        public virtual DbSet<DeviceProfileDetails> DeviceProfileDetails { get; set; }
        public virtual DbSet<DeviceSupportDetails> DeviceSupportDetails { get; set; }
        public virtual DbSet<DeviceTrackers> DeviceTrackers { get; set; }
        public virtual DbSet<DeviceUsages> DeviceUsages { get; set; }
        public virtual DbSet<DeviceVerificationDetails> DeviceVerificationDetails { get; set; }
        public virtual DbSet<EntityAccesses> EntityAccesses { get; set; }
        public virtual DbSet<EntityCommentDetails> EntityCommentDetails { get; set; }
        public virtual DbSet<EntityProfiles> EntityProfiles { get; set; }
        public virtual DbSet<EslTags> EslTags { get; set; }
        public virtual DbSet<EventPeriods> EventPeriods { get; set; }
        public virtual DbSet<Events> Events { get; set; }
        public virtual DbSet<EventTypes> EventTypes { get; set; }
        public virtual DbSet<Faces> Faces { get; set; }
        public virtual DbSet<Ffareas> Ffareas { get; set; }
        public virtual DbSet<Ffbranches> Ffbranches { get; set; }
        public virtual DbSet<FfbranchOperatingHourArchives> FfbranchOperatingHourArchives { get; set; }
        public virtual DbSet<FfbranchOperatingHours> FfbranchOperatingHours { get; set; }
        public virtual DbSet<FfbranchSpecialOperatingHours> FfbranchSpecialOperatingHours { get; set; }
        public virtual DbSet<FfbranchSummaryHourlyReports> FfbranchSummaryHourlyReports { get; set; }
        /// <summary>
        /// Keyed on camera and time in OnModelCreating, so each camera has at most one row per
        /// timestamp.
        /// </summary>
        public virtual DbSet<Ffcamera15MinuteValue> Ffcamera15MinuteValue { get; set; }
        public virtual DbSet<FfcameraHourlyValues> FfcameraHourlyValues { get; set; }
        public virtual DbSet<FfcameraMinuteValues> FfcameraMinuteValues { get; set; }
        public virtual DbSet<Ffcameras> Ffcameras { get; set; }
        public virtual DbSet<FfcameraSettings> FfcameraSettings { get; set; }
        public virtual DbSet<Ffcommissions> Ffcommissions { get; set; }
        public virtual DbSet<FfcounterCameraHcs> FfcounterCameraHcs { get; set; }
        public virtual DbSet<FfpageAccessCompanies> FfpageAccessCompanies { get; set; }
        public virtual DbSet<FfpageAccesses> FfpageAccesses { get; set; }
        public virtual DbSet<FfreportSummaryDailies> FfreportSummaryDailies { get; set; }
        public virtual DbSet<Ffservers> Ffservers { get; set; }
        public virtual DbSet<FfuserAccesses> FfuserAccesses { get; set; }
        public virtual DbSet<FfverificationStudyReports> FfverificationStudyReports { get; set; }
        public virtual DbSet<FfvideoSchedules> FfvideoSchedules { get; set; }
        public virtual DbSet<Itsettings> Itsettings { get; set; }
        public virtual DbSet<MacExclusions> MacExclusions { get; set; }
        public virtual DbSet<MessageJobs> MessageJobs { get; set; }
        public virtual DbSet<MessageTemplates> MessageTemplates { get; set; }
        public virtual DbSet<MetricDefinitions> MetricDefinitions { get; set; }
        public virtual DbSet<MetricDetails> MetricDetails { get; set; }
        public virtual DbSet<MetricThresholdConfigurations> MetricThresholdConfigurations { get; set; }
        public virtual DbSet<ModifySchedules> ModifySchedules { get; set; }
        public virtual DbSet<Notifications> Notifications { get; set; }
        public virtual DbSet<OfflineSimSettings> OfflineSimSettings { get; set; }
        public virtual DbSet<Pages> Pages { get; set; }
        public virtual DbSet<ParentDeviceLinks> ParentDeviceLinks { get; set; }
        public virtual DbSet<ProductDetails> ProductDetails { get; set; }
        public virtual DbSet<ProductSupportServicePrices> ProductSupportServicePrices { get; set; }
        public virtual DbSet<QuerySchedulerEntities> QuerySchedulerEntities { get; set; }
        public virtual DbSet<RemoteAccessDetails> RemoteAccessDetails { get; set; }
        public virtual DbSet<ReportFolders> ReportFolders { get; set; }
        public virtual DbSet<ReportSchedulerSettings> ReportSchedulerSettings { get; set; }
        public virtual DbSet<RuleEngineActions> RuleEngineActions { get; set; }
        public virtual DbSet<Rules> Rules { get; set; }
        public virtual DbSet<ServerIdentifications> ServerIdentifications { get; set; }
        public virtual DbSet<ShiftPreferences> ShiftPreferences { get; set; }
        public virtual DbSet<ShiftWages> ShiftWages { get; set; }
        public virtual DbSet<SiteFloorplanDetails> SiteFloorplanDetails { get; set; }
        public virtual DbSet<SiteGroupLinks> SiteGroupLinks { get; set; }
        public virtual DbSet<SiteGroups> SiteGroups { get; set; }
        public virtual DbSet<SiteHealthChecks> SiteHealthChecks { get; set; }
        public virtual DbSet<SiteProfileDetails> SiteProfileDetails { get; set; }
        public virtual DbSet<SiteVerificationDetails> SiteVerificationDetails { get; set; }
        /// <summary>
        /// The property name StaffRelationLink is singular while its type, StaffRelationLinks, is
        /// plural; renaming either one changes what callers and the table mapping use.
        /// </summary>
        public virtual DbSet<StaffRelationLinks> StaffRelationLink { get; set; }
        public virtual DbSet<Staffs> Staffs { get; set; }
        public virtual DbSet<SuggestedSchedules> SuggestedSchedules { get; set; }
        public virtual DbSet<SupportServicePlans> SupportServicePlans { get; set; }
        public virtual DbSet<SystemSettings> SystemSettings { get; set; }
        /// <summary>
        /// Mapped without a key, like AreaGroupView, so this is read-only through EF Core.
        /// </summary>
        public virtual DbSet<TimeZoneView> TimeZoneView { get; set; }
        public virtual DbSet<UserBookmarkedReports> UserBookmarkedReports { get; set; }
        public virtual DbSet<UserComments> UserComments { get; set; }
        public virtual DbSet<UserDevices> UserDevices { get; set; }
        public virtual DbSet<UserEntityAccessLinks> UserEntityAccessLinks { get; set; }
        public virtual DbSet<UserGroupLinks> UserGroupLinks { get; set; }
        public virtual DbSet<UserGroups> UserGroups { get; set; }
        public virtual DbSet<UserGroupsEmails> UserGroupsEmails { get; set; }
        public virtual DbSet<UserGroupSettings> UserGroupSettings { get; set; }
        public virtual DbSet<Users> Users { get; set; }
        public virtual DbSet<UserSiteGroupLinks> UserSiteGroupLinks { get; set; }
        public virtual DbSet<VideoScheduleDatas> VideoScheduleDatas { get; set; }
        public virtual DbSet<VideoSchedules> VideoSchedules { get; set; }
        public virtual DbSet<WidgetInstances> WidgetInstances { get; set; }
        public virtual DbSet<WorkWeekConfigurations> WorkWeekConfigurations { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // True only when options came through the second constructor; otherwise the context
            // still has no provider at this point.
            if (!optionsBuilder.IsConfigured)
            {
                // If no enabled entry with this name and a DataSource exists, the MariaDB check in
                // UseConfiguredProvider fails and SQL Server is used.
                optionsBuilder.UseConfiguredProvider("RetailCamControlPanelDF");
            }
        }

        /// <summary>
        /// EF Core calls this once to build the model, and later contexts of this type reuse that
        /// model, so changes here affect every instance.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Keys of the entities whose columns hold no Id or <Type>Id.
            modelBuilder.Entity<AccuracyReportLists>().HasKey(e => e.RowId);
            // The same BranchId may appear under several ServerGuid values; only the pair is
            // unique, for example server A with branch 5 and server B with branch 5 are two rows.
            modelBuilder.Entity<AllServerBranchView>().HasKey(e => new { e.ServerGuid, e.BranchId });
            // Gives this view a key so its rows are tracked, unlike the two views that are mapped
            // as keyless below.
            modelBuilder.Entity<AllServerDeviceView>().HasKey(e => e.Serial);
            // Keying on CompanyId allows one card row per company.
            modelBuilder.Entity<CompanyCards>().HasKey(e => e.CompanyId);
            // One counter settings row per company; adding a second row for the same CompanyId
            // conflicts in the tracker before it reaches the database.
            modelBuilder.Entity<CompanyCounterSettings>().HasKey(e => e.CompanyId);
            // One settings row per company, found by CompanyId.
            modelBuilder.Entity<CompanySettings>().HasKey(e => e.CompanyId);
            modelBuilder.Entity<CustomReportAccesses>().HasKey(e => e.RowId);
            // A join of sankey rows to area profile details, in which each pair of ids may appear
            // only once.
            modelBuilder.Entity<FfareaSankeyFfareaProfileDetails>().HasKey(e => new { e.FfareaSankeyId, e.FfareaProfileDetailId });
            // For example, branch 3 at 10:15 and branch 3 at 10:30 are two rows, but a second row
            // for branch 3 at 10:15 would clash with the first.
            modelBuilder.Entity<Ffbranch15MinuteValue>().HasKey(e => new { e.BranchId, e.ValueDateTime });
            // One target per branch per Day.
            modelBuilder.Entity<FfbranchDailyTargets>().HasKey(e => new { e.BranchId, e.Day });
            // One 15-minute value per camera per ValueDateTime.
            modelBuilder.Entity<Ffcamera15MinuteValue>().HasKey(e => new { e.CameraId, e.ValueDateTime });
            // The key has no time part, so the archive holds one row per camera and MAC pair.
            modelBuilder.Entity<FfcameraCustomerValueArchives>().HasKey(e => new { e.CameraId, e.Mac });
            // Adding ValueDateTime to the key lets the same camera and MAC pair have one row at
            // each timestamp, for example camera 7 with the same MAC at 09:00 and at 10:00.
            modelBuilder.Entity<FfcameraCustomerValues>().HasKey(e => new { e.CameraId, e.Mac, e.ValueDateTime });
            // Heat values follow the same camera and time key, one row per timestamp for each
            // camera.
            modelBuilder.Entity<FfcameraHeatValues>().HasKey(e => new { e.CameraId, e.ValueDateTime });
            // One hourly value per camera per ValueDateTime.
            modelBuilder.Entity<FfcameraHourlyValues>().HasKey(e => new { e.CameraId, e.ValueDateTime });
            // One minute value per camera per ValueDateTime.
            modelBuilder.Entity<FfcameraMinuteValues>().HasKey(e => new { e.CameraId, e.ValueDateTime });
            // At most one settings backup row per camera.
            modelBuilder.Entity<FfcameraSettingBackUps>().HasKey(e => e.CameraId);
            // One settings row per camera, keyed on CameraId instead of an Id column.
            modelBuilder.Entity<FfcameraSettings>().HasKey(e => e.CameraId);
            // One simulator settings row per camera.
            modelBuilder.Entity<FfcameraSimulatorSettings>().HasKey(e => e.CameraId);
            // Camera values follow the same camera and time key.
            modelBuilder.Entity<FfcameraValues>().HasKey(e => new { e.CameraId, e.ValueDateTime });
            // A join of corridors to cameras in which each corridor and camera pair appears once.
            modelBuilder.Entity<FfcorridorFfcameras>().HasKey(e => new { e.FfcorridorId, e.FfcameraId });
            // One hotspot settings row per company.
            modelBuilder.Entity<HotspotSettings>().HasKey(e => e.CompanyId);
            // This table has a RowId property that serves as its key, because it has no Id
            // property.
            modelBuilder.Entity<MagicMirrorCompanyLinks>().HasKey(e => e.RowId);
            // Keying on MarketingCampaignId allows one period row per campaign.
            modelBuilder.Entity<MarketingCampaignPeriods>().HasKey(e => e.MarketingCampaignId);
            // The property is spelled Cameraid, with a lowercase i, and the key must name it
            // exactly as it stands.
            modelBuilder.Entity<NotificationGatewayThresholds>().HasKey(e => e.Cameraid);
            // One gateway row per Branchid, which is again spelled with a lowercase i.
            modelBuilder.Entity<NotificationGateways>().HasKey(e => e.Branchid);
            // A join of notification triggers to cameras in which each pair may appear only once.
            modelBuilder.Entity<NotificationTriggersFfcameras>().HasKey(e => new { e.NotificationTriggerId, e.FfcameraId });
            // Keyed on RowId, like the other tables that have no Id property.
            modelBuilder.Entity<ServiceSubscriptions>().HasKey(e => e.RowId);
            // A join of user groups to scheduled notifications in which each pair may appear only
            // once.
            modelBuilder.Entity<UserGroupsScheduledNotifications>().HasKey(e => new { e.UserGroupsId, e.ScheduledNotificationsId });
            // Video schedule data rows are keyed on RowId.
            modelBuilder.Entity<VideoScheduleDatas>().HasKey(e => e.RowId);
            // Video schedules are keyed on RowId as well.
            modelBuilder.Entity<VideoSchedules>().HasKey(e => e.RowId);
            // Keyed on SsiTemplateId, so this table holds one row per template.
            modelBuilder.Entity<WidgetSsiTemplates>().HasKey(e => e.SsiTemplateId);

            // Views, read only.
            modelBuilder.Entity<AreaGroupView>().HasNoKey();
            // Keyless types are never change-tracked: each query returns new objects, and adding,
            // updating or removing them through the context fails.
            modelBuilder.Entity<TimeZoneView>().HasNoKey();

            // Two links to the same table: EF Core cannot pair these navigations by itself.
            modelBuilder.Entity<FfareaSankeys>().HasOne(e => e.FromArea).WithMany(e => e.FfareaSankeysFromArea).HasForeignKey(e => e.FromAreaId);
            // FromArea and FfareaSankeysFromArea form one relationship through FromAreaId, and
            // this line forms a second through ToAreaId, so an area keeps separate lists for
            // sankey rows on each side.
            modelBuilder.Entity<FfareaSankeys>().HasOne(e => e.ToArea).WithMany(e => e.FfareaSankeysToArea).HasForeignKey(e => e.ToAreaId);
            // The FromBranch foreign key fills FfbranchCrossShopsFromBranchNavigation on the
            // branch it points to.
            modelBuilder.Entity<FfbranchCrossShops>().HasOne(e => e.FromBranchNavigation).WithMany(e => e.FfbranchCrossShopsFromBranchNavigation).HasForeignKey(e => e.FromBranch);
            // The ToBranch foreign key forms a second relationship to the same branch table, with
            // its own collection on the branch.
            modelBuilder.Entity<FfbranchCrossShops>().HasOne(e => e.ToBranchNavigation).WithMany(e => e.FfbranchCrossShopsToBranchNavigation).HasForeignKey(e => e.ToBranch);
            // ZoneIdA and its collection form the first of two relationships to the same zone
            // table.
            modelBuilder.Entity<FfzoneSankeyDailies>().HasOne(e => e.ZoneIdANavigation).WithMany(e => e.FfzoneSankeyDailiesZoneIdANavigation).HasForeignKey(e => e.ZoneIdA);
            // ZoneIdB forms the second relationship, so a zone lists daily rows where it is zone A
            // apart from those where it is zone B.
            modelBuilder.Entity<FfzoneSankeyDailies>().HasOne(e => e.ZoneIdBNavigation).WithMany(e => e.FfzoneSankeyDailiesZoneIdBNavigation).HasForeignKey(e => e.ZoneIdB);
        }
    }
}
