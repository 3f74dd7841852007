/*
 * Entity Framework Core context for a MariaDB database that exposes five tables and pins their
 * exact column types. Options come either from a caller through the options constructor or, when
 * none were given, from OnConfiguring, which builds them from a named connection entry.
 * OnModelCreating then maps each entity to its table, column names, types, character set and
 * collation. Every string column uses utf8mb3 with the case-insensitive utf8mb3_unicode_ci
 * collation.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Databasechangelog = FensaTix.Database.Module.IncidentModule.Databasechangelog;

namespace FensaTix.Database.Remark
{
    public class remarkContext : DbContext
    {
        /// <summary>
        /// Leaves options empty, so OnConfiguring supplies the provider and connection.
        /// </summary>
        public remarkContext()
        {
        }

        /// <summary>
        /// Options that already name a provider make IsConfigured true, so OnConfiguring keeps them
        /// unchanged.
        /// </summary>
        public remarkContext(DbContextOptions<remarkContext> options)
            : base(options)
        {
        }

        /// <summary>
        /// Keyless set: it can be queried, but see HasNoKey below for why it cannot be saved.
        /// </summary>
        public virtual DbSet<Databasechangelog> Databasechangelog { get; set; }
        public virtual DbSet<Databasechangeloglock> Databasechangeloglock { get; set; }
        public virtual DbSet<DeviceRemarkDetail> DeviceRemarkDetail { get; set; }
        public virtual DbSet<DeviceRemarkType> DeviceRemarkType { get; set; }
        public virtual DbSet<EntityRemark> EntityRemark { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // Skipping when a provider is already set keeps options passed in by a caller intact.
            if (!optionsBuilder.IsConfigured)
            {
                // The result of DBConnection.Connect for this key is used as the connection
                // string. ServerVersion.Parse fixes the server version, so the provider need not
                // connect to detect it, and version-specific SQL follows this value.
                optionsBuilder.UseMySql(DBConnection.Connect("MariaDBRemarkDF"), ServerVersion.Parse("10.10.2-mariadb"));
            }
        }

        /// <summary>
        /// Names without HasColumnName follow the property name. Explicit column types replace the
        /// provider's defaults and also shape the schema if it is generated from this model.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<Databasechangelog>(entity =>
            {
                // Keyless entities are never tracked, so SaveChanges cannot insert, update or
                // delete these rows through this context; only queries work.
                entity.HasNoKey();

                entity.ToTable("DATABASECHANGELOG");

                // IsRequired makes the column NOT NULL. utf8mb3 stores at most three bytes per
                // character, so four-byte characters such as emoji cannot be stored. The _ci
                // collation makes server-side comparisons ignore case, for example 'abc' = 'ABC'.
                entity.Property(e => e.Author)
                    .IsRequired()
                    .HasColumnName("AUTHOR")
                    .HasColumnType("varchar(255)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.Comments)
                    .HasColumnName("COMMENTS")
                    .HasColumnType("varchar(255)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.Contexts)
                    .HasColumnName("CONTEXTS")
                    .HasColumnType("varchar(255)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                // Non-nullable DateTime mapped to datetime, so every row needs a value.
                entity.Property(e => e.Dateexecuted)
                    .HasColumnName("DATEEXECUTED")
                    .HasColumnType("datetime");

                // The 10-character limit is set only through the column type, not HasMaxLength, so
                // EF does not check length before saving and the database decides.
                entity.Property(e => e.DeploymentId)
                    .HasColumnName("DEPLOYMENT_ID")
                    .HasColumnType("varchar(10)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.Description)
                    .HasColumnName("DESCRIPTION")
                    .HasColumnType("varchar(255)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.Exectype)
                    .IsRequired()
                    .HasColumnName("EXECTYPE")
                    .HasColumnType("varchar(10)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.Filename)
                    .IsRequired()
                    .HasColumnName("FILENAME")
                    .HasColumnType("varchar(255)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                // Required, but not a key, because HasNoKey above removes any key.
                entity.Property(e => e.Id)
                    .IsRequired()
                    .HasColumnName("ID")
                    .HasColumnType("varchar(255)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.Labels)
                    .HasColumnName("LABELS")
                    .HasColumnType("varchar(255)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.Liquibase)
                    .HasColumnName("LIQUIBASE")
                    .HasColumnType("varchar(20)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.Md5sum)
                    .HasColumnName("MD5SUM")
                    .HasColumnType("varchar(35)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                // int(11) holds a 32-bit integer, matching the C# int.
                entity.Property(e => e.Orderexecuted)
                    .HasColumnName("ORDEREXECUTED")
                    .HasColumnType("int(11)");

                entity.Property(e => e.Tag)
                    .HasColumnName("TAG")
                    .HasColumnType("varchar(255)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");
            });

            modelBuilder.Entity<Databasechangeloglock>(entity =>
            {
                // No HasKey is given, so the Id property becomes the key by convention.
                entity.ToTable("DATABASECHANGELOGLOCK");

                // ValueGeneratedNever means the caller must set Id; EF sends the value as given,
                // even 0, and does not expect the database to generate it.
                entity.Property(e => e.Id)
                    .HasColumnName("ID")
                    .HasColumnType("int(11)")
                    .ValueGeneratedNever();

                // bit(1) stores a single bit, so Locked holds only 0 or 1 even though it is a
                // ulong.
                entity.Property(e => e.Locked)
                    .HasColumnName("LOCKED")
                    .HasColumnType("bit(1)");

                entity.Property(e => e.Lockedby)
                    .HasColumnName("LOCKEDBY")
                    .HasColumnType("varchar(255)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                // Nullable, so a row can exist with no grant time.
                entity.Property(e => e.Lockgranted)
                    .HasColumnName("LOCKGRANTED")
                    .HasColumnType("datetime");
            });

            modelBuilder.Entity<DeviceRemarkDetail>(entity =>
            {
                // Key is Id by convention, and column names match the property names since none
                // are renamed.
                entity.ToTable("device_remark_detail");

                // The column default uuid() yields a 36-character string, which fits varchar(50)
                // and fills rows inserted without an Id.
                entity.Property(e => e.Id)
                    .HasColumnType("varchar(50)")
                    .HasDefaultValueSql("uuid()")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                // bigint(20) matches the nullable long, and a null value stores NULL.
                entity.Property(e => e.CurrentAllocatedBranchId)
                    .HasColumnType("bigint(20)");

                entity.Property(e => e.CurrentAllocatedCompanyId)
                    .HasColumnType("bigint(20)");

                entity.Property(e => e.CurrentAllocatedServerGuid)
                    .HasColumnType("varchar(250)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.EntityRemarkId)
                    .HasColumnType("varchar(50)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");
            });

            modelBuilder.Entity<DeviceRemarkType>(entity =>
            {
                // PRIMARY is the name MariaDB gives every primary key, so this matches the
                // existing constraint name.
                entity.HasKey(e => e.Guid)
                    .HasName("PRIMARY");

                entity.ToTable("device_remark_type");

                // Unlike the other tables, this key column is renamed to upper-case GUID, and it
                // defaults to uuid() like the other Id columns.
                entity.Property(e => e.Guid)
                    .HasColumnName("GUID")
                    .HasColumnType("varchar(50)")
                    .HasDefaultValueSql("uuid()")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                // NOT NULL and up to 250 characters; a null WorkspaceId is rejected by the
                // database.
                entity.Property(e => e.WorkspaceId)
                    .IsRequired()
                    .HasColumnType("varchar(250)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");
            });

            modelBuilder.Entity<EntityRemark>(entity =>
            {
                entity.ToTable("entity_remark");

                // Same uuid() default as device_remark_detail, so an insert without an Id gets one
                // from the database.
                entity.Property(e => e.Id)
                    .HasColumnType("varchar(50)")
                    .HasDefaultValueSql("uuid()")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.EntityType)
                    .HasColumnType("varchar(250)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.EntityTypeId)
                    .HasColumnType("varchar(250)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                // At most 2500 characters; with utf8mb3 that is up to 7500 bytes.
                entity.Property(e => e.Remark)
                    .HasColumnType("varchar(2500)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                // datetime carries no time zone, so the value is stored exactly as given.
                entity.Property(e => e.RemarkDateTime)
                    .HasColumnType("datetime");

                entity.Property(e => e.RemarkType)
                    .HasColumnType("varchar(250)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.ServerGuid)
                    .HasColumnType("varchar(250)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                // bigint(20) matches the non-nullable long, so 0 is written when UserId is left
                // unset.
                entity.Property(e => e.UserId)
                    .HasColumnType("bigint(20)");

                entity.Property(e => e.UserType)
                    .HasColumnType("varchar(250)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");
            });
        }

    }
}
