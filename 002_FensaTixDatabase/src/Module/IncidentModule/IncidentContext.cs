/*
 * Maps the incident database's tables onto Entity Framework Core entity classes and connects to it
 * through the Pomelo MySQL provider for MariaDB. A caller either supplies prepared options through
 * the options constructor, or uses the parameterless constructor, in which case OnConfiguring
 * builds the connection itself. OnModelCreating runs once per model build and fixes each entity's
 * table name, column names, SQL column types, character set and collation, so queries and saves
 * line up with the existing schema. Properties it does not mention fall back to EF Core
 * conventions, including treating a property named Id as the primary key.
 */
using System;
using System.Reflection;
using Microsoft.EntityFrameworkCore;

namespace FensaTix.Database.Module.IncidentModule
{
    /// <summary>
    /// Incident Database Connection
    /// </summary>
    public class IncidentContext : DbContext
    {
        /// <summary>
        /// Leaves the options unset, so OnConfiguring's fallback branch supplies the connection
        /// when the context is first used.
        /// </summary>
        public IncidentContext()
        {
        }

        /// <summary>
        /// Used when options are built elsewhere, for example by dependency injection; those
        /// options make OnConfiguring skip its own connection setup.
        /// </summary>
        public IncidentContext(DbContextOptions<IncidentContext> options)
            : base(options)
        {
        }

        /// <summary>
        /// The sets are virtual so test doubles or proxies can override them; each entity's table
        /// name comes from ToTable in OnModelCreating, not from the property name.
        /// </summary>
        public virtual DbSet<Call> Call { get; set; }
        public virtual DbSet<CallLog> CallLog { get; set; }
        public virtual DbSet<DataPreparation> DataPreparation { get; set; }
        /// <summary>
        /// Both change-log sets map to uppercase tables with uppercase column names, unlike the
        /// lowercase application tables.
        /// </summary>
        public virtual DbSet<Databasechangelog> Databasechangelog { get; set; }
        public virtual DbSet<Databasechangeloglock> Databasechangeloglock { get; set; }
        public virtual DbSet<Enum> Enum { get; set; }
        public virtual DbSet<Helpdesk> Helpdesk { get; set; }
        public virtual DbSet<Incident> Incident { get; set; }
        public virtual DbSet<Log> Log { get; set; }
        public virtual DbSet<Snooze> Snooze { get; set; }

        /// <summary>
        /// Runs on first use of every instance, whichever constructor built it.
        /// </summary>
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // Without this check, a context built with injected options would have its provider
            // and connection string replaced by the fallback below.
            if (!optionsBuilder.IsConfigured)
            {
                // The connection string comes from DBConnection.Connect under the given key.
                // Parsing a fixed server version lets the provider choose its SQL features without
                // opening a connection to detect the server, so a server of a different version is
                // not detected.
                optionsBuilder.UseMySql(DBConnection.Connect("MariaDBIncidentDF"), ServerVersion.Parse("10.10.2-mariadb"));
            }
        }

        /// <summary>
        /// Only column types, names, character sets and collations are set here; no relationships
        /// or indexes are declared, so none exist in the EF model.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Integer keys such as this bigint Id follow EF Core convention and are treated as
            // generated by the database on insert unless configured otherwise.
            modelBuilder.Entity<Call>(entity =>
            {
                entity.ToTable("call");

                // An explicit column name is needed here because the column is uppercase ID;
                // CallLog, Enum, Helpdesk and Snooze leave the name to convention, so their key
                // column is Id.
                entity.Property(e => e.Id)
                    .HasColumnName("ID")
                    .HasColumnType("bigint(20)");

                entity.Property(e => e.Assignee).HasColumnType("int(11)");

                entity.Property(e => e.CallStatus).HasColumnType("int(11)");

                entity.Property(e => e.CallType).HasColumnType("int(11)");

                // IncidentId is text here, matching the incident table's text key, and the link is
                // not declared as a foreign key, so EF does not enforce it. utf8mb3 stores at most
                // three bytes per character, so characters that need four bytes, such as many
                // emoji, cannot be saved in these columns.
                entity.Property(e => e.IncidentId)
                    .HasColumnType("varchar(2500)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.OpportunityId).HasColumnType("int(11)");

                entity.Property(e => e.Remark)
                    .HasColumnType("varchar(2500)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                // datetime(3) keeps milliseconds; the incident, log and helpdesk timestamps below
                // use plain datetime, which stores whole seconds only.
                entity.Property(e => e.UtcCallDoneDate).HasColumnType("datetime(3)");

                entity.Property(e => e.UtcCreatedDateTime).HasColumnType("datetime(3)");

                entity.Property(e => e.UtcUpdatedDateTime).HasColumnType("datetime(3)");
            });

            // The key column is named by convention, while CallCentreId, not IncidentId, is the
            // only bigint reference column configured on this table.
            modelBuilder.Entity<CallLog>(entity =>
            {
                entity.ToTable("call_log");

                entity.Property(e => e.Id).HasColumnType("bigint(20)");

                entity.Property(e => e.CallCentreId).HasColumnType("bigint(20)");

                entity.Property(e => e.CallType).HasColumnType("int(11)");

                entity.Property(e => e.CreatedUtcDateTime).HasColumnType("datetime(3)");

                entity.Property(e => e.Detail)
                    .HasColumnType("varchar(2500)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.Message)
                    .HasColumnType("varchar(2500)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.Status)
                    .HasColumnType("varchar(2500)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");
            });

            // Holds the time window between UtcDataStartDateTime and UtcDataEndDateTime, both at
            // millisecond precision, alongside text columns of up to 2500 characters for the
            // entity list and metric.
            modelBuilder.Entity<DataPreparation>(entity =>
            {
                entity.ToTable("data_preparation");

                entity.Property(e => e.Id)
                    .HasColumnName("ID")
                    .HasColumnType("bigint(20)");

                entity.Property(e => e.CompanyId).HasColumnType("bigint(20)");

                entity.Property(e => e.EntityList)
                    .HasColumnType("varchar(2500)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.EntityType).HasColumnType("bigint(20)");

                entity.Property(e => e.IncidentId)
                    .HasColumnType("varchar(2500)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.Metric)
                    .HasColumnType("varchar(2500)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.RuleId).HasColumnType("bigint(20)");

                entity.Property(e => e.Status).HasColumnType("int(11)");

                entity.Property(e => e.TimeGranularity).HasColumnType("int(11)");

                entity.Property(e => e.TriggerBy).HasColumnType("int(11)");

                entity.Property(e => e.UtcCreatedDateTime).HasColumnType("datetime(3)");

                entity.Property(e => e.UtcDataEndDateTime).HasColumnType("datetime(3)");

                entity.Property(e => e.UtcDataStartDateTime).HasColumnType("datetime(3)");

                entity.Property(e => e.UtcUpdatedDateTime).HasColumnType("datetime(3)");
            });

            // This table and the lock table below use shorter varchar limits, down to 10
            // characters for EXECTYPE and DEPLOYMENT_ID, so longer values are rejected or cut by
            // the server depending on its SQL mode.
            modelBuilder.Entity<Databasechangelog>(entity =>
            {
                // Keyless, so EF Core can query these rows but cannot track, insert, update or
                // delete them through this context.
                entity.HasNoKey();

                entity.ToTable("DATABASECHANGELOG");

                // IsRequired makes this column non-nullable in the model; AUTHOR, EXECTYPE,
                // FILENAME and ID are the only required columns in this table.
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

                // Plain datetime with no fractional precision, matching the lock table's
                // LOCKGRANTED.
                entity.Property(e => e.Dateexecuted)
                    .HasColumnName("DATEEXECUTED")
                    .HasColumnType("datetime");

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

                // ID is an ordinary required text column here, not a key, because the entity was
                // declared keyless above.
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

                entity.Property(e => e.Orderexecuted)
                    .HasColumnName("ORDEREXECUTED")
                    .HasColumnType("int(11)");

                entity.Property(e => e.Tag)
                    .HasColumnName("TAG")
                    .HasColumnType("varchar(255)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");
            });

            // Unlike the change-log table this entity has a key, so its rows can be tracked and
            // updated.
            modelBuilder.Entity<Databasechangeloglock>(entity =>
            {
                entity.ToTable("DATABASECHANGELOGLOCK");

                // ValueGeneratedNever means EF sends whatever Id the caller sets on insert and
                // never expects the database to supply one.
                entity.Property(e => e.Id)
                    .HasColumnName("ID")
                    .HasColumnType("int(11)")
                    .ValueGeneratedNever();

                // A single-bit column; the provider converts it to and from the property's CLR
                // type.
                entity.Property(e => e.Locked)
                    .HasColumnName("LOCKED")
                    .HasColumnType("bit(1)");

                entity.Property(e => e.Lockedby)
                    .HasColumnName("LOCKEDBY")
                    .HasColumnType("varchar(255)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.Lockgranted)
                    .HasColumnName("LOCKGRANTED")
                    .HasColumnType("datetime");
            });

            // Name and Type are text columns of up to 255 characters and Value is an int(11), all
            // with a bigint key.
            modelBuilder.Entity<Enum>(entity =>
            {
                entity.ToTable("enum");

                entity.Property(e => e.Id).HasColumnType("bigint(20)");

                entity.Property(e => e.Name)
                    .HasColumnType("varchar(255)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.Type)
                    .HasColumnType("varchar(255)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.Value).HasColumnType("int(11)");
            });

            // Diagnostics, EntityType, HelpdeskIncidentType, Status and UpdatedBy are bigint
            // codes, while EntityTypeId and IncidentId are text; IncidentId here allows only 255
            // characters, against 2500 in call, data_preparation and log.
            modelBuilder.Entity<Helpdesk>(entity =>
            {
                entity.ToTable("helpdesk");

                entity.Property(e => e.Id).HasColumnType("bigint(20)");

                entity.Property(e => e.Diagnostics).HasColumnType("bigint(20)");

                entity.Property(e => e.DiagnosticsRemarks)
                    .HasColumnType("varchar(2500)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.EntityType).HasColumnType("bigint(20)");

                entity.Property(e => e.EntityTypeId)
                    .HasColumnType("varchar(255)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.HelpdeskIncidentType).HasColumnType("bigint(20)");

                entity.Property(e => e.IncidentId)
                    .HasColumnType("varchar(255)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                // Plain datetime, so any milliseconds in the value are not stored.
                entity.Property(e => e.LastUpdatedUtcDateTime).HasColumnType("datetime");

                entity.Property(e => e.Status).HasColumnType("bigint(20)");

                entity.Property(e => e.UpdatedBy).HasColumnType("bigint(20)");
            });

            // The incident key is text rather than a number, which is why the other tables hold
            // IncidentId as varchar.
            modelBuilder.Entity<Incident>(entity =>
            {
                entity.ToTable("incident");

                // No column type is given, so the provider's default mapping for the property's
                // CLR type applies. The uuid() default makes the database generate the key when an
                // insert leaves it unset; EF then reads the generated value back after saving.
                entity.Property(e => e.Id)
                    .HasColumnName("ID")
                    .HasDefaultValueSql("uuid()")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.CreateUid)
                    .HasColumnType("varchar(2500)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.CreateUidType).HasColumnType("int(11)");

                // Whole-second precision; Version, Detail and CreateUid are text columns of up to
                // 2500 characters.
                entity.Property(e => e.CreatedUtcDateTime).HasColumnType("datetime");

                entity.Property(e => e.Detail)
                    .HasColumnType("varchar(2500)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.IncidentType).HasColumnType("int(11)");

                entity.Property(e => e.Version)
                    .HasColumnType("varchar(2500)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");
            });

            // Shares its shape with call_log, but links by IncidentId and IncidentType where
            // call_log uses CallCentreId and CallType.
            modelBuilder.Entity<Log>(entity =>
            {
                entity.ToTable("log");

                entity.Property(e => e.Id)
                    .HasColumnName("ID")
                    .HasColumnType("bigint(20)");

                // Plain datetime, unlike call_log's datetime(3), so log entries written within the
                // same second cannot be told apart by this timestamp alone.
                entity.Property(e => e.CreatedUtcDateTime).HasColumnType("datetime");

                entity.Property(e => e.Detail)
                    .HasColumnType("varchar(2500)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.IncidentId)
                    .HasColumnType("varchar(2500)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.IncidentType).HasColumnType("int(11)");

                entity.Property(e => e.Message)
                    .HasColumnType("varchar(2500)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.Status)
                    .HasColumnType("varchar(2500)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");
            });

            // Key, type and reference columns mirror helpdesk's entity and incident columns, with
            // 255-character text limits.
            modelBuilder.Entity<Snooze>(entity =>
            {
                entity.ToTable("snooze");

                entity.Property(e => e.Id).HasColumnType("bigint(20)");

                entity.Property(e => e.EntityType).HasColumnType("bigint(20)");

                entity.Property(e => e.EntityTypeId)
                    .HasColumnType("varchar(255)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.IncidentId)
                    .HasColumnType("varchar(255)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.IncidentType).HasColumnType("bigint(20)");

                // Only a whole-second end date is stored, so any snooze length comes from
                // comparing SnoozeEndDate with the current time rather than from a stored start
                // and duration.
                entity.Property(e => e.SnoozeEndDate).HasColumnType("datetime");
            });
        }
    }
}
