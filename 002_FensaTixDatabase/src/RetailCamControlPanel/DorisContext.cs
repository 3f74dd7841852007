/*
 * Maps entity classes onto MySQL tables through Entity Framework Core's fluent configuration, so
 * the rest of the program can query and save these rows through the DbSet properties.
 * OnConfiguring supplies a MySQL connection and a debug logger only when the caller has not
 * already configured the options. OnModelCreating gives each entity its table name, composite key
 * and column names; no relationships between entities are declared here. Most mappings share one
 * column vocabulary (AreaId, BranchId, CompanyId, Serial and a time column named "__time"). The
 * hourly and daily metric tables store one value per row, tagged with MetricCode.
 */
using System.ComponentModel.DataAnnotations;
using Database.Doris;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.Extensions.Logging;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class DorisContext : DbContext
    {
        /// <summary>
        /// Leaves the options empty, so OnConfiguring falls back to the connection obtained through
        /// DBConnection.Connect.
        /// </summary>
        public DorisContext() { }
        /// <summary>
        /// When these options already name a provider, IsConfigured is true and OnConfiguring adds
        /// neither its own connection nor its logger.
        /// </summary>
        public DorisContext(DbContextOptions<DorisContext> options) : base(options) { }


        /// <summary>
        /// The sets are virtual so a subclass or test double can override them; each set's table
        /// and key come from OnModelCreating below.
        /// </summary>
        public virtual DbSet<SiteArea1hAutoCountingData> SiteArea1hAutoCountingData { get; set; }
        public virtual DbSet<DeviceHourlyAutoCountData> DeviceHourlyAutoCountData { get; set; }
        public virtual DbSet<SiteArea1hModifiedData> SiteArea1hModifiedData { get; set; }
        public virtual DbSet<SiteArea1hOriginalData> SiteArea1hOriginalData { get; set; }
        public virtual DbSet<SiteArea1hPatchedData> SiteArea1hPatchedData { get; set; }
        public virtual DbSet<SiteArea1dModifiedData> SiteArea1dModifiedData { get; set; }
        public virtual DbSet<SiteArea1dOriginalData> SiteArea1dOriginalData { get; set; }
        public virtual DbSet<SiteArea1dPatchedData> SiteArea1dPatchedData { get; set; }
        public virtual DbSet<AIAnnotations> AIAnnotations { get; set; }
        public virtual DbSet<AIImages> AIImages { get; set; }
        public virtual DbSet<RegisteredFace> RegisteredFace { get; set; }

        /// <summary>
        /// Static so every context instance hands EF Core the same factory. EF Core caches its
        /// internal services per distinct options configuration, and a new factory per context
        /// would defeat that caching. The Debug provider only writes to attached debug listeners.
        /// </summary>
        public static readonly LoggerFactory _myLoggerFactory = new LoggerFactory(new[] {
                new Microsoft.Extensions.Logging.Debug.DebugLoggerProvider()
            });

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // Skipping this block keeps options passed to the constructor authoritative;
            // configuring a second provider on top of them would conflict.
            if (!optionsBuilder.IsConfigured)
            {
                // The string returned for the "DorisClient" entry is used as the MySQL connection
                // string, and every SQL command this context issues is logged through the shared
                // factory.
                optionsBuilder.UseMySQL(DBConnection.Connect("DorisClient")).UseLoggerFactory(_myLoggerFactory);
            }
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<SiteArea1hAutoCountingData>(entity =>
            {
                // Unlike the tables below, this one keeps each metric in its own column, so one
                // row carries all metrics for an area and hour.
                entity.ToTable("site_area_1h_auto_counting_data");

                // The key is AreaId plus Time only, so Serial, BranchId and CompanyId do not
                // distinguish rows. Two rows sharing an area and time collapse into one tracked
                // entity, and attaching a second one throws.
                entity.HasKey(e => new { e.AreaId, e.Time } );

                entity.Property(e => e.AreaId).HasColumnName("AreaId");

                entity.Property(e => e.BranchId).HasColumnName("BranchId");

                entity.Property(e => e.CompanyId).HasColumnName("CompanyId");

                entity.Property(e => e.Serial).HasColumnName("Serial");

                // The column type is set explicitly here, while the later mappings of "__time"
                // leave it to the provider's default for the property's CLR type.
                entity.Property(e => e.Time)
                    .HasColumnName("__time")
                    .HasColumnType("datetime");

                entity.Property(e => e.IsOperating).HasColumnName("IsOperating");

                entity.Property(e => e.IsSpecialOp).HasColumnName("IsSpecialOp");

                entity.Property(e => e.IsWeekDay).HasColumnName("IsWeekDay");

                entity.Property(e => e.OperateDate).HasColumnName("OperateDate");

                // Property and column names are identical from here on, so each HasColumnName
                // repeats the naming convention. Renaming a property still requires keeping its
                // string, or queries will target a column that does not exist.
                entity.Property(e => e.FC01).HasColumnName("FC01");

                entity.Property(e => e.FC01_1).HasColumnName("FC01_1");

                entity.Property(e => e.FC01_100001).HasColumnName("FC01_100001");

                entity.Property(e => e.FC01_11).HasColumnName("FC01_11");

                entity.Property(e => e.FC01_12).HasColumnName("FC01_12");

                entity.Property(e => e.FC01_200001).HasColumnName("FC01_200001");

                entity.Property(e => e.FC01_21).HasColumnName("FC01_21");

                entity.Property(e => e.FC02).HasColumnName("FC02");

                entity.Property(e => e.FC02_1).HasColumnName("FC02_1");

                entity.Property(e => e.FC02_100001).HasColumnName("FC02_100001");

                entity.Property(e => e.FC02_11).HasColumnName("FC02_11");

                entity.Property(e => e.FC02_12).HasColumnName("FC02_12");

                entity.Property(e => e.FC02_200001).HasColumnName("FC02_200001");

                entity.Property(e => e.FC02_21).HasColumnName("FC02_21");

                entity.Property(e => e.FC05).HasColumnName("FC05");

                entity.Property(e => e.FC05_11).HasColumnName("FC05_11");

                entity.Property(e => e.PFC21).HasColumnName("PFC21");

                entity.Property(e => e.PFC22).HasColumnName("PFC22");

                entity.Property(e => e.SO01).HasColumnName("SO01");

                entity.Property(e => e.SO01_1).HasColumnName("SO01_1");

                entity.Property(e => e.SO01_11).HasColumnName("SO01_11");

                entity.Property(e => e.SO01_12).HasColumnName("SO01_12");

                entity.Property(e => e.SO01_21).HasColumnName("SO01_21");

                entity.Property(e => e.SO05_1).HasColumnName("SO05_1");

                entity.Property(e => e.SO05_11).HasColumnName("SO05_11");

                entity.Property(e => e.SO05_12).HasColumnName("SO05_12");

                entity.Property(e => e.SO05_21).HasColumnName("SO05_21");
            });

            modelBuilder.Entity<DeviceHourlyAutoCountData>(entity =>
            {
                // The class name and the table name differ, so the ToTable call is the only link
                // between them.
                entity.ToTable("device_1h_heartbeat_log");

                // Rows are identified per device serial and time, whereas the site-area table
                // above is keyed per area and time.
                entity.HasKey(e => new { e.serial, e.currentlocaltime });

                // The lower-case property names differ from the column names only in case. These
                // HasColumnName calls give the generated SQL the exact column spelling.
                entity.Property(e => e.areaid).HasColumnName("AreaId");

                entity.Property(e => e.branchid).HasColumnName("BranchId");

                entity.Property(e => e.companyid).HasColumnName("CompanyId");

                entity.Property(e => e.serial).HasColumnName("Serial");

                entity.Property(e => e.currentlocaltime)
                    .HasColumnName("__time")
                    .HasColumnType("datetime");

                // Only this column and the three identifier columns above sit outside the key and
                // can be updated in place.
                entity.Property(e => e.heartbeatcount).HasColumnName("HeartbeatCount");

            });

            modelBuilder.Entity<SiteArea1hModifiedData>(entity =>
            {
                entity.ToTable("site_area_1h_modified_data");

                // The key covers every mapped column except Value. A row is therefore identified
                // by its full set of descriptors, and only Value can change on a tracked entity.
                // EF Core refuses to modify key properties, so correcting a flag or date means
                // removing the row and adding a new one.
                entity.HasKey(e => new { e.JobId, e.AreaId, e.BranchId, e.CompanyId, e.Serial, e.Time, e.IsOperating, e.IsSpecialOp, e.IsWeekDay, e.OperateDate, e.MetricCode });

                entity.Property(e => e.JobId).HasColumnName("JobId");

                entity.Property(e => e.AreaId).HasColumnName("AreaId");

                entity.Property(e => e.BranchId).HasColumnName("BranchId");

                entity.Property(e => e.CompanyId).HasColumnName("CompanyId");

                entity.Property(e => e.Serial).HasColumnName("Serial");

                // No column type is given, so the provider maps Time from its CLR type.
                entity.Property(e => e.Time)
                   .HasColumnName("__time");

                entity.Property(e => e.IsOperating).HasColumnName("IsOperating");

                entity.Property(e => e.IsSpecialOp).HasColumnName("IsSpecialOp");

                entity.Property(e => e.IsWeekDay).HasColumnName("IsWeekDay");

                entity.Property(e => e.OperateDate).HasColumnName("OperateDate");

                // Each row holds a single metric's value; MetricCode tells which one. The
                // auto-counting table above uses a separate column per metric instead.
                entity.Property(e => e.MetricCode).HasColumnName("MetricCode");

                entity.Property(e => e.Value).HasColumnName("Value");
            });

            modelBuilder.Entity<SiteArea1hOriginalData>(entity =>
            {
                entity.ToTable("site_area_1h_original_data");

                // Same key shape as the modified table, so both hold rows that JobId together with
                // the full set of descriptors can match one to one.
                entity.HasKey(e => new { e.JobId, e.AreaId, e.BranchId, e.CompanyId, e.Serial, e.Time, e.IsOperating, e.IsSpecialOp, e.IsWeekDay, e.OperateDate, e.MetricCode });

                entity.Property(e => e.JobId).HasColumnName("JobId");

                entity.Property(e => e.AreaId).HasColumnName("AreaId");

                entity.Property(e => e.BranchId).HasColumnName("BranchId");

                entity.Property(e => e.CompanyId).HasColumnName("CompanyId");

                entity.Property(e => e.Serial).HasColumnName("Serial");

                entity.Property(e => e.Time)
                   .HasColumnName("__time");

                entity.Property(e => e.IsOperating).HasColumnName("IsOperating");

                entity.Property(e => e.IsSpecialOp).HasColumnName("IsSpecialOp");

                entity.Property(e => e.IsWeekDay).HasColumnName("IsWeekDay");

                entity.Property(e => e.OperateDate).HasColumnName("OperateDate");

                entity.Property(e => e.MetricCode).HasColumnName("MetricCode");

                entity.Property(e => e.Value).HasColumnName("Value");
            });


            modelBuilder.Entity<SiteArea1hPatchedData>(entity =>
            {
                // This hourly table has no JobId column in the mapping.
                entity.ToTable("site_area_1h_patched_data");

                // The key drops JobId and the four descriptive columns, so there is one row per
                // area, branch, company, serial, time and metric. IsOperating, IsSpecialOp,
                // IsWeekDay and OperateDate are plain updatable columns here, unlike in the
                // modified and original tables.
                entity.HasKey(e => new { e.AreaId, e.BranchId, e.CompanyId, e.Serial, e.Time, e.MetricCode });

                entity.Property(e => e.AreaId).HasColumnName("AreaId");

                entity.Property(e => e.BranchId).HasColumnName("BranchId");

                entity.Property(e => e.CompanyId).HasColumnName("CompanyId");

                entity.Property(e => e.Serial).HasColumnName("Serial");

                entity.Property(e => e.Time)
                   .HasColumnName("__time");

                entity.Property(e => e.IsOperating).HasColumnName("IsOperating");

                entity.Property(e => e.IsSpecialOp).HasColumnName("IsSpecialOp");

                entity.Property(e => e.IsWeekDay).HasColumnName("IsWeekDay");

                entity.Property(e => e.OperateDate).HasColumnName("OperateDate");

                entity.Property(e => e.MetricCode).HasColumnName("MetricCode");

                entity.Property(e => e.Value).HasColumnName("Value");
            });

            modelBuilder.Entity<SiteArea1dModifiedData>(entity =>
            {
                // Daily counterpart of the hourly modified table, with the same columns, key and
                // "__time" name; only the table differs.
                entity.ToTable("site_area_1d_modified_data");

                // As with the hourly table, Value is the only non-key column.
                entity.HasKey(e => new { e.JobId, e.AreaId, e.BranchId, e.CompanyId, e.Serial, e.Time, e.IsOperating, e.IsSpecialOp, e.IsWeekDay, e.OperateDate, e.MetricCode });

                entity.Property(e => e.JobId).HasColumnName("JobId");

                entity.Property(e => e.AreaId).HasColumnName("AreaId");

                entity.Property(e => e.BranchId).HasColumnName("BranchId");

                entity.Property(e => e.CompanyId).HasColumnName("CompanyId");

                entity.Property(e => e.Serial).HasColumnName("Serial");

                entity.Property(e => e.Time)
                   .HasColumnName("__time");

                entity.Property(e => e.IsOperating).HasColumnName("IsOperating");

                entity.Property(e => e.IsSpecialOp).HasColumnName("IsSpecialOp");

                entity.Property(e => e.IsWeekDay).HasColumnName("IsWeekDay");

                entity.Property(e => e.OperateDate).HasColumnName("OperateDate");

                entity.Property(e => e.MetricCode).HasColumnName("MetricCode");

                entity.Property(e => e.Value).HasColumnName("Value");
            });

            modelBuilder.Entity<SiteArea1dOriginalData>(entity =>
            {
                // Daily counterpart of the hourly original table, with an identical key shape.
                entity.ToTable("site_area_1d_original_data");

                entity.HasKey(e => new { e.JobId, e.AreaId, e.BranchId, e.CompanyId, e.Serial, e.Time, e.IsOperating, e.IsSpecialOp, e.IsWeekDay, e.OperateDate, e.MetricCode });

                entity.Property(e => e.JobId).HasColumnName("JobId");

                entity.Property(e => e.AreaId).HasColumnName("AreaId");

                entity.Property(e => e.BranchId).HasColumnName("BranchId");

                entity.Property(e => e.CompanyId).HasColumnName("CompanyId");

                entity.Property(e => e.Serial).HasColumnName("Serial");

                entity.Property(e => e.Time)
                   .HasColumnName("__time");

                entity.Property(e => e.IsOperating).HasColumnName("IsOperating");

                entity.Property(e => e.IsSpecialOp).HasColumnName("IsSpecialOp");

                entity.Property(e => e.IsWeekDay).HasColumnName("IsWeekDay");

                entity.Property(e => e.OperateDate).HasColumnName("OperateDate");

                entity.Property(e => e.MetricCode).HasColumnName("MetricCode");

                entity.Property(e => e.Value).HasColumnName("Value");
            });


            modelBuilder.Entity<SiteArea1dPatchedData>(entity =>
            {
                // Daily counterpart of the hourly patched table: no JobId, and the descriptive
                // flags sit outside the key.
                entity.ToTable("site_area_1d_patched_data");

                entity.HasKey(e => new { e.AreaId, e.BranchId, e.CompanyId, e.Serial, e.Time, e.MetricCode });

                entity.Property(e => e.AreaId).HasColumnName("AreaId");

                entity.Property(e => e.BranchId).HasColumnName("BranchId");

                entity.Property(e => e.CompanyId).HasColumnName("CompanyId");

                entity.Property(e => e.Serial).HasColumnName("Serial");

                entity.Property(e => e.Time)
                   .HasColumnName("__time");

                entity.Property(e => e.IsOperating).HasColumnName("IsOperating");

                entity.Property(e => e.IsSpecialOp).HasColumnName("IsSpecialOp");

                entity.Property(e => e.IsWeekDay).HasColumnName("IsWeekDay");

                entity.Property(e => e.OperateDate).HasColumnName("OperateDate");

                entity.Property(e => e.MetricCode).HasColumnName("MetricCode");

                entity.Property(e => e.Value).HasColumnName("Value");
            });

            modelBuilder.Entity<AIAnnotations>(entity =>
            {
                entity.ToTable("AIAnnotations");

                // Every mapped column is part of the key. Any edit to a tracked annotation
                // therefore needs a remove and re-add. Tracking queries that return rows with
                // identical values resolve them to a single instance.
                entity.HasKey(e => new { e.ID, e.AIImageId, e.DetectionType, e.LastUpdateTime, e.Label, e.Confidence, e.Metadata, e.Source });

                entity.Property(e => e.ID).HasColumnName("ID");

                entity.Property(e => e.AIImageId).HasColumnName("AIImageId");

                entity.Property(e => e.DetectionType).HasColumnName("DetectionType");

                entity.Property(e => e.LastUpdateTime).HasColumnName("LastUpdateTime");

                entity.Property(e => e.Label).HasColumnName("Label");

                entity.Property(e => e.Confidence).HasColumnName("Confidence");

                entity.Property(e => e.Metadata).HasColumnName("Metadata");

                entity.Property(e => e.Source).HasColumnName("Source");
            });

            modelBuilder.Entity<AIImages>(entity =>
            {
                entity.ToTable("AIImages");

                // The key spans every column except DataUuid, including Image. Only DataUuid can
                // be updated in place, and the whole image value takes part in key comparison for
                // change tracking and identity resolution.
                entity.HasKey(e => new { e.ID, e.BranchId, e.CompanyId, e.Serial, e.RoiID, e.PeopleID, e.LocalTime, e.EpochTime, e.Image, e.ServerGUID });

                entity.Property(e => e.ID).HasColumnName("ID");

                entity.Property(e => e.BranchId).HasColumnName("BranchId");

                entity.Property(e => e.CompanyId).HasColumnName("CompanyId");

                entity.Property(e => e.Serial).HasColumnName("Serial");

                entity.Property(e => e.RoiID).HasColumnName("RoiID");

                entity.Property(e => e.PeopleID).HasColumnName("PeopleID");

                entity.Property(e => e.LocalTime).HasColumnName("LocalTime");

                entity.Property(e => e.EpochTime).HasColumnName("EpochTime");

                entity.Property(e => e.Image).HasColumnName("Image");

                entity.Property(e => e.ServerGUID).HasColumnName("ServerGUID");

                // DataUuid is the single non-key column of this entity.
                entity.Property(e => e.DataUuid).HasColumnName("DataUuid");
            });

            modelBuilder.Entity<RegisteredFace>(entity =>
            {
                entity.ToTable("RegisteredFace");

                // FaceEmbedding and CreatedDateTime are part of the key, so a changed embedding
                // means a new entity rather than an update. IsFavourite and NearestNeighbourId are
                // the only columns that can be modified on a tracked row.
                entity.HasKey(e => new { e.ID, e.CreatedDateTime, e.AIImageId, e.FaceGuid, e.FaceEmbedding });

                entity.Property(e => e.ID).HasColumnName("ID");

                entity.Property(e => e.CreatedDateTime).HasColumnName("CreatedDateTime");

                entity.Property(e => e.AIImageId).HasColumnName("AIImageId");

                entity.Property(e => e.FaceGuid).HasColumnName("FaceGuid");

                entity.Property(e => e.FaceEmbedding).HasColumnName("FaceEmbedding");

                // Being outside the key, this flag can be toggled and saved with a plain update.
                entity.Property(e => e.IsFavourite).HasColumnName("IsFavourite");

                // Like IsFavourite, this is a plain updatable column; no relationship to another
                // entity is configured for it here.
                entity.Property(e => e.NearestNeighbourId).HasColumnName("NearestNeighbourId");
            });
        }
    }
}
