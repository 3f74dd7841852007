/*
 * Entity Framework Core context for the central server's production, component and device test
 * tables, each exposed as a DbSet. When the context is created without options, OnConfiguring
 * passes the builder to UseConfiguredProvider under the CentralServerControlDF name, which
 * consults Config.json and DBConnection.Connect to choose the provider and connection. When the
 * context is created with options, those options are used as given. OnModelCreating then sets
 * primary keys for device tables whose key is a serial rather than an Id property.
 */
using Microsoft.EntityFrameworkCore;

namespace FensaTix.Database.CentralServerControl
{
    /// <summary>
    /// The production and component tables of the central server. The provider follows the
    /// DBProviderType of the CentralServerControlDF entry.
    /// </summary>
    public class CentralServerControlContext : DbContext
    {
        /// <summary>
        /// Used when the context is created with new and no options; OnConfiguring then has to
        /// supply the provider and connection string itself.
        /// </summary>
        public CentralServerControlContext()
        {
        }

        /// <summary>
        /// Options passed here leave the builder already configured, so OnConfiguring keeps them
        /// and never reads the config file.
        /// </summary>
        public CentralServerControlContext(DbContextOptions<CentralServerControlContext> options)
            : base(options)
        {
        }

        /// <summary>
        /// By default EF Core maps each DbSet to a table named after its property, so renaming a
        /// property such as _4gdetails changes the table it reads.
        /// </summary>
        public virtual DbSet<_4gdetails> _4gdetails { get; set; }
        public virtual DbSet<AllServerSiteDailyFootfallData> AllServerSiteDailyFootfallData { get; set; }
        public virtual DbSet<BaseBoardDetail> BaseBoardDetail { get; set; }
        public virtual DbSet<BodyCaseDetail> BodyCaseDetail { get; set; }
        public virtual DbSet<CameraBoardDetail> CameraBoardDetail { get; set; }
        public virtual DbSet<ComponentBatch> ComponentBatch { get; set; }
        public virtual DbSet<ComponentConsumptionDetail> ComponentConsumptionDetail { get; set; }
        public virtual DbSet<ComponentFlashingDetail> ComponentFlashingDetail { get; set; }
        public virtual DbSet<ComponentList> ComponentList { get; set; }
        public virtual DbSet<ComponentStockReview> ComponentStockReview { get; set; }
        public virtual DbSet<ComputeModuleDetail> ComputeModuleDetail { get; set; }
        public virtual DbSet<DashboardReportStorages> DashboardReportStorages { get; set; }
        public virtual DbSet<DepthMapPoint> DepthMapPoint { get; set; }
        public virtual DbSet<DevexpressDashboardReportQueries> DevexpressDashboardReportQueries { get; set; }
        public virtual DbSet<DeviceBabyTestDetail> DeviceBabyTestDetail { get; set; }
        public virtual DbSet<DeviceCalibrationDetail> DeviceCalibrationDetail { get; set; }
        public virtual DbSet<DeviceDepthMapDetail> DeviceDepthMapDetail { get; set; }
        public virtual DbSet<DeviceFinalQcdetail> DeviceFinalQcdetail { get; set; }
        public virtual DbSet<DeviceHardwareTestDetail> DeviceHardwareTestDetail { get; set; }
        public virtual DbSet<DeviceWifiSsidDetail> DeviceWifiSsidDetail { get; set; }
        public virtual DbSet<EntityAttachments> EntityAttachments { get; set; }
        public virtual DbSet<FfcMiniBoardDetail> FfcMiniBoardDetail { get; set; }
        /// <summary>
        /// The property name HotFixDetail is singular while its type, HotFixDetails, is plural;
        /// queries go through context.HotFixDetail, so a rename would break every caller.
        /// </summary>
        public virtual DbSet<HotFixDetails> HotFixDetail { get; set; }
        public virtual DbSet<IoBoardDetail> IoBoardDetail { get; set; }
        public virtual DbSet<MeshHubDetails> MeshHubDetails { get; set; }
        public virtual DbSet<Miscellaneous> Miscellaneous { get; set; }
        public virtual DbSet<NonSerialComponents> NonSerialComponents { get; set; }
        public virtual DbSet<NonSerialComponentTransactions> NonSerialComponentTransactions { get; set; }
        public virtual DbSet<PowerBoardDetail> PowerBoardDetail { get; set; }
        public virtual DbSet<PreDeliveryDetails> PreDeliveryDetails { get; set; }
        public virtual DbSet<ProjectHealthCheckDetail> ProjectHealthCheckDetail { get; set; }
        public virtual DbSet<ProjectManagementDetails> ProjectManagementDetails { get; set; }
        public virtual DbSet<RgbBoardDetail> RgbBoardDetail { get; set; }
        public virtual DbSet<SpaceSenseBoardDetail> SpaceSenseBoardDetail { get; set; }
        public virtual DbSet<TofBoardDetail> TofBoardDetail { get; set; }

        /// <summary>
        /// EF Core runs this once for each context instance, before that instance's first query or
        /// save.
        /// </summary>
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // IsConfigured is true only when options were passed through the second constructor;
            // otherwise the context has no provider yet and must be given one here.
            if (!optionsBuilder.IsConfigured)
            {
                // The name must match an enabled Config.json entry that has a DataSource; if none
                // matches, the lookup in UseConfiguredProvider returns null and SQL Server is
                // used.
                optionsBuilder.UseConfiguredProvider("CentralServerControlDF");
            }
        }

        /// <summary>
        /// EF Core looks for a property named Id or &lt;Type&gt;Id as the key; none of these test
        /// tables has one, so a key set here is what lets rows be tracked and saved.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // One test detail row per device, found by its serial.
            modelBuilder.Entity<DeviceBabyTestDetail>().HasKey(e => e.DeviceSerial);
            // Keying on DeviceSerial means a second row for the same serial conflicts with the
            // first, both in the change tracker and at the primary key.
            modelBuilder.Entity<DeviceCalibrationDetail>().HasKey(e => e.DeviceSerial);
            modelBuilder.Entity<DeviceDepthMapDetail>().HasKey(e => e.DeviceSerial);
            modelBuilder.Entity<DeviceFinalQcdetail>().HasKey(e => e.DeviceSerial);
            modelBuilder.Entity<DeviceHardwareTestDetail>().HasKey(e => e.DeviceSerial);
            // This table calls its serial property Serial rather than DeviceSerial, so its key
            // names that property instead.
            modelBuilder.Entity<DeviceWifiSsidDetail>().HasKey(e => e.Serial);
        }
    }
}
