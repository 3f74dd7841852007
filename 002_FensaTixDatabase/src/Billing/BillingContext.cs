/*
 * Maps the billing data of a MariaDB database onto Entity Framework Core entities: eleven DbSet
 * properties expose the tables, and OnModelCreating fixes each table name, column name, SQL type,
 * required flag, default, character set and collation. A caller either passes ready options
 * through the options constructor, or uses the parameterless one, in which case OnConfiguring
 * connects through the MariaDBBillingDF setting. Identifier columns are varchar(50) with the
 * server's uuid() as default, and most timestamps are datetime(3). Two entity types come from
 * other namespaces through aliases and describe the change-log and lock tables that sit beside the
 * billing tables.
 */
using System.Data.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.Extensions.Logging;
using Databasechangelog = FensaTix.Database.Module.IncidentModule.Databasechangelog;
using Databasechangeloglock = FensaTix.Database.Remark.Databasechangeloglock;

namespace FensaTix.Database.Billing
{
    /// <summary>
    /// As with any DbContext, an instance tracks the entities it loads, so each one is meant to be
    /// short-lived and used by one thread at a time.
    /// </summary>
    public class BillingContext : DbContext
    {
        /// <summary>
        /// Used without options, so nothing is configured yet and OnConfiguring supplies the
        /// MariaDB connection itself.
        /// </summary>
        public BillingContext()
        {
        }

        /// <summary>
        /// Used when options are built elsewhere, such as by dependency injection; if they already
        /// name a provider, OnConfiguring leaves them as they are.
        /// </summary>
        public BillingContext(DbContextOptions<BillingContext> options)
            : base(options)
        {
        }

        /// <summary>
        /// The sets are virtual so a derived class or test double can replace them; each one
        /// queries the table named for its type in OnModelCreating.
        /// </summary>
        public virtual DbSet<BillingAccount> BillingAccount { get; set; }
        public virtual DbSet<BillingSummary> BillingSummary { get; set; }
        public virtual DbSet<BillingSummaryItemized> BillingSummaryItemized { get; set; }
        /// <summary>
        /// Keyless in the model below, so this set can be queried, but its rows are not tracked and
        /// cannot be inserted, updated or deleted through SaveChanges.
        /// </summary>
        public virtual DbSet<Databasechangelog> Databasechangelog { get; set; }
        public virtual DbSet<Databasechangeloglock> Databasechangeloglock { get; set; }
        public virtual DbSet<FinancialYear> FinancialYear { get; set; }
        public virtual DbSet<Statements> Statements { get; set; }
        public virtual DbSet<SubscriptionDetail> SubscriptionDetail { get; set; }
        public virtual DbSet<SupportServicePlan> SupportServicePlan { get; set; }
        public virtual DbSet<Transactions> Transactions { get; set; }
        public virtual DbSet<UsageDetails> UsageDetails { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // The guard keeps caller-supplied options in charge; without it this fallback would
            // replace the provider and connection the caller already configured.
            if (!optionsBuilder.IsConfigured)
            {
                // The connection comes from DBConnection.Connect for the MariaDBBillingDF name.
                // Parsing a fixed server version instead of detecting it means no round trip to
                // the server is needed to set up the provider, but SQL is generated for that
                // version even if the real server differs.
                optionsBuilder.UseMySql(DBConnection.Connect("MariaDBBillingDF"), ServerVersion.Parse("10.10.2-mariadb"));
            }
        }

        /// <summary>
        /// Primary keys come from EF's Id naming convention, except on the keyless change-log. No
        /// relationships or indexes are configured in this method, so the *Id columns that hold
        /// other rows' IDs are mapped here only as plain strings.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<BillingAccount>(entity =>
            {
                entity.ToTable("billing_account");

                // When an insert leaves ID out, the uuid() default lets MariaDB fill it; a value
                // set in code is sent as is. utf8mb3 stores at most three bytes per character, so
                // four-byte characters such as emoji cannot be held, and the _ci collation
                // compares text without regard to case. The same pattern recurs on every ID below.
                entity.Property(e => e.Id)
                    .HasColumnName("ID")
                    .HasColumnType("varchar(50)")
                    .HasDefaultValueSql("uuid()")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                // datetime(3) keeps milliseconds; any finer fraction of the DateTime is not kept
                // by the column.
                entity.Property(e => e.ActivationDate).HasColumnType("datetime(3)");

                // IsRequired makes the column NOT NULL in the schema, so a null value fails at the
                // database; varchar(50) limits the value to 50 characters, not bytes.
                entity.Property(e => e.BillingCycle)
                    .IsRequired()
                    .HasColumnType("varchar(50)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.EntityId)
                    .IsRequired()
                    .HasColumnName("EntityID")
                    .HasColumnType("varchar(50)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                // The (11) is only a display width; the column is an ordinary 32-bit integer.
                entity.Property(e => e.EntityType).HasColumnType("int(11)");

                // Active state is stored as text, not a boolean, so queries must compare against
                // the exact strings the application writes, although the _ci collation ignores
                // letter case.
                entity.Property(e => e.IsActive)
                    .IsRequired()
                    .HasColumnType("varchar(50)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.LastStatementDate).HasColumnType("datetime(3)");

                entity.Property(e => e.NextBillingDate).HasColumnType("datetime(3)");

                entity.Property(e => e.PaymentMode)
                    .IsRequired()
                    .HasColumnType("varchar(50)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.ServerGuid)
                    .IsRequired()
                    .HasColumnType("varchar(50)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");
            });

            // Each summary row carries its own account, financial year, currency, tax code and
            // date range; none of these links is enforced by a foreign key in this model.
            modelBuilder.Entity<BillingSummary>(entity =>
            {
                entity.ToTable("billing_summary");

                entity.Property(e => e.Id)
                    .HasColumnName("ID")
                    .HasColumnType("varchar(50)")
                    .HasDefaultValueSql("uuid()")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.BillingAccountId)
                    .IsRequired()
                    .HasColumnName("BillingAccountID")
                    .HasColumnType("varchar(50)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                // bigint(20) is a 64-bit integer; the (20) is again only a display width.
                entity.Property(e => e.Counter).HasColumnType("bigint(20)");

                entity.Property(e => e.Currency)
                    .IsRequired()
                    .HasColumnType("varchar(50)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.EndDate).HasColumnType("datetime(3)");

                entity.Property(e => e.FinancialYearId)
                    .IsRequired()
                    .HasColumnName("FinancialYearID")
                    .HasColumnType("varchar(50)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                // Like IsActive on billing_account, this flag is a required string rather than a
                // boolean.
                entity.Property(e => e.IsActual)
                    .IsRequired()
                    .HasColumnType("varchar(50)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                // No HasColumnName here, so the column is named PlanId; at varchar(2500) it is far
                // wider than the other plan-ID columns, which are varchar(50).
                entity.Property(e => e.PlanId)
                    .IsRequired()
                    .HasColumnType("varchar(2500)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.ReferenceName)
                    .IsRequired()
                    .HasColumnType("varchar(50)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.StartDate).HasColumnType("datetime(3)");

                entity.Property(e => e.TaxCode)
                    .IsRequired()
                    .HasColumnType("varchar(50)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");
            });

            // Each row holds a BillingSummaryID and a UsageDetailID, both required; no foreign key
            // is declared for either in this model.
            modelBuilder.Entity<BillingSummaryItemized>(entity =>
            {
                entity.ToTable("billing_summary_itemized");

                entity.Property(e => e.Id)
                    .HasColumnName("ID")
                    .HasColumnType("varchar(50)")
                    .HasDefaultValueSql("uuid()")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.BillingSummaryId)
                    .IsRequired()
                    .HasColumnName("BillingSummaryID")
                    .HasColumnType("varchar(50)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.UsageDetailId)
                    .IsRequired()
                    .HasColumnName("UsageDetailID")
                    .HasColumnType("varchar(50)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");
            });

            // Column names in this table are upper case and mapped one by one, since the
            // properties use different casing.
            modelBuilder.Entity<Databasechangelog>(entity =>
            {
                // Keyless: EF reads these rows without identity resolution or change tracking, and
                // the ID column below is an ordinary required column, not a key.
                entity.HasNoKey();

                entity.ToTable("DATABASECHANGELOG");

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

                // Plain datetime with no fraction, so times here are stored to the whole second,
                // unlike the datetime(3) columns of the billing tables.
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

                // One of only two required columns in this table besides ID and FILENAME; it is
                // limited to 10 characters.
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

                // The LIQUIBASE column name matches the change-log layout used by the Liquibase
                // migration tool; this context only maps it and never writes it itself.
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

            // Unlike the change-log, this table has a key, so its rows can be tracked and updated
            // through the context.
            modelBuilder.Entity<Databasechangeloglock>(entity =>
            {
                entity.ToTable("DATABASECHANGELOGLOCK");

                // ValueGeneratedNever means the int ID is neither auto-incremented by the server
                // nor generated by EF, so an insert must supply it; an unset ID of 0 is sent as 0.
                entity.Property(e => e.Id)
                    .HasColumnName("ID")
                    .HasColumnType("int(11)")
                    .ValueGeneratedNever();

                // bit(1) stores a single bit, so the column only ever holds 0 or 1.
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

            // Each financial year belongs to one required BillingAccountID; nothing in this
            // mapping enforces that DateFrom comes before DateTo or that years of one account do
            // not overlap.
            modelBuilder.Entity<FinancialYear>(entity =>
            {
                entity.ToTable("financial_year");

                entity.Property(e => e.Id)
                    .HasColumnName("ID")
                    .HasColumnType("varchar(50)")
                    .HasDefaultValueSql("uuid()")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.BillingAccountId)
                    .IsRequired()
                    .HasColumnName("BillingAccountID")
                    .HasColumnType("varchar(50)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.DateFrom).HasColumnType("datetime(3)");

                entity.Property(e => e.DateTo).HasColumnType("datetime(3)");
            });

            // Statements keep their own counter, currency, reference and three dates; the date
            // columns have no ordering rule in this mapping.
            modelBuilder.Entity<Statements>(entity =>
            {
                entity.ToTable("statements");

                entity.Property(e => e.Id)
                    .HasColumnName("ID")
                    .HasColumnType("varchar(50)")
                    .HasDefaultValueSql("uuid()")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                // No HasColumnName, so this column is BillingAccountId rather than
                // BillingAccountID; MariaDB treats column names without regard to case, so both
                // spellings resolve to the same column.
                entity.Property(e => e.BillingAccountId)
                    .IsRequired()
                    .HasColumnType("varchar(50)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.Counter).HasColumnType("bigint(20)");

                entity.Property(e => e.Currency)
                    .IsRequired()
                    .HasColumnType("varchar(50)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.PaymentDueBy).HasColumnType("datetime(3)");

                // ReferenceId allows 100 characters, double the 50 used for most identifiers in
                // this schema.
                entity.Property(e => e.ReferenceId)
                    .IsRequired()
                    .HasColumnType("varchar(100)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.StatementCreationDate).HasColumnType("datetime(3)");

                entity.Property(e => e.StatementEndDate).HasColumnType("datetime(3)");

                entity.Property(e => e.StatementStartDate).HasColumnType("datetime(3)");
            });

            // A subscription ties one required BillingAccountID to one required PlanID over a
            // StartDate to EndDate range.
            modelBuilder.Entity<SubscriptionDetail>(entity =>
            {
                entity.ToTable("subscription_detail");

                entity.Property(e => e.Id)
                    .HasColumnName("ID")
                    .HasColumnType("varchar(50)")
                    .HasDefaultValueSql("uuid()")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.BillingAccountId)
                    .IsRequired()
                    .HasColumnName("BillingAccountID")
                    .HasColumnType("varchar(50)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.EndDate).HasColumnType("datetime(3)");

                // At varchar(50) this column cannot hold a plan value longer than 50 characters,
                // even though billing_summary.PlanId accepts up to 2500.
                entity.Property(e => e.PlanId)
                    .IsRequired()
                    .HasColumnName("PlanID")
                    .HasColumnType("varchar(50)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.StartDate).HasColumnType("datetime(3)");
            });

            // A support plan names a required BasePlanId and Name, while the account link below is
            // optional.
            modelBuilder.Entity<SupportServicePlan>(entity =>
            {
                entity.ToTable("support_service_plan");

                entity.Property(e => e.Id)
                    .HasColumnName("ID")
                    .HasColumnType("varchar(50)")
                    .HasDefaultValueSql("uuid()")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.BasePlanId)
                    .IsRequired()
                    .HasColumnType("varchar(50)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                // Unlike every other BillingAccountID column in this model, this one is not marked
                // IsRequired, so the mapping itself does not demand NOT NULL.
                entity.Property(e => e.BillingAccountId)
                    .HasColumnName("BillingAccountID")
                    .HasColumnType("varchar(50)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.Name)
                    .IsRequired()
                    .HasColumnType("varchar(50)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");
            });

            // Transactions record currency, description, invoice number and type as required text;
            // the StatementId link is the only optional reference.
            modelBuilder.Entity<Transactions>(entity =>
            {
                entity.ToTable("transactions");

                entity.Property(e => e.Id)
                    .HasColumnName("ID")
                    .HasColumnType("varchar(50)")
                    .HasDefaultValueSql("uuid()")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.BillingAccountId)
                    .IsRequired()
                    .HasColumnType("varchar(50)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.Currency)
                    .IsRequired()
                    .HasColumnType("varchar(50)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                // Description is required and limited to 100 characters, so longer text fails at
                // the database instead of being shortened by EF.
                entity.Property(e => e.Description)
                    .IsRequired()
                    .HasColumnType("varchar(100)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.InvoiceNumber)
                    .IsRequired()
                    .HasColumnType("varchar(50)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                // Not marked IsRequired, so a transaction can exist before it is attached to a
                // statement; the column keeps the property name StatementId.
                entity.Property(e => e.StatementId)
                    .HasColumnType("varchar(50)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.TransactionType)
                    .IsRequired()
                    .HasColumnType("varchar(50)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                // The column spells UTC in capitals; this mapping adds no time-zone conversion, so
                // the DateTime is stored exactly as the caller sets it.
                entity.Property(e => e.TransactionUtcdateTime)
                    .HasColumnName("TransactionUTCDateTime")
                    .HasColumnType("datetime(3)");
            });

            // Usage rows carry branch, company, plan and currency data as required text, plus an
            // optional date range.
            modelBuilder.Entity<UsageDetails>(entity =>
            {
                entity.ToTable("usage_details");

                entity.Property(e => e.Id)
                    .HasColumnName("ID")
                    .HasColumnType("varchar(50)")
                    .HasDefaultValueSql("uuid()")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.BranchCode)
                    .IsRequired()
                    .HasColumnType("varchar(50)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                // BranchId is numeric while BranchCode and BranchName beside it are required text
                // columns.
                entity.Property(e => e.BranchId).HasColumnType("bigint(20)");

                entity.Property(e => e.BranchName)
                    .IsRequired()
                    .HasColumnType("varchar(50)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.CompanySerial)
                    .IsRequired()
                    .HasColumnType("varchar(50)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.Currency)
                    .IsRequired()
                    .HasColumnType("varchar(50)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.EndDate).HasColumnType("datetime(3)");

                // Another required string flag; its values are compared as text under the _ci
                // collation.
                entity.Property(e => e.IsActual)
                    .IsRequired()
                    .HasColumnType("varchar(50)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                entity.Property(e => e.PlanId)
                    .IsRequired()
                    .HasColumnName("PlanID")
                    .HasColumnType("varchar(50)")
                    .HasCharSet("utf8mb3")
                    .HasCollation("utf8mb3_unicode_ci");

                // Last mapping of the model; StartDate and EndDate follow the same datetime(3)
                // precision as the other billing tables.
                entity.Property(e => e.StartDate).HasColumnType("datetime(3)");
            });
        }
    }
}
