/*
 * Maps the workspace tables of a SQL Server database onto entity classes for Entity Framework
 * Core, so callers query and save rows through the DbSet properties of one context instance. A
 * context built without options gets its connection in OnConfiguring from DBConnection.Connect;
 * one built with options uses those instead. OnModelCreating then overrides EF Core conventions
 * for each configured entity: exact column names, column types, lengths, Unicode, NOT NULL,
 * database defaults, explicit keys and indexes. Entities with no block there, such as
 * CustomerMeetingLoadCategory, SupportRequestTicketLink and VerificationStageStatusLink, are
 * mapped by conventions alone.
 */
using Microsoft.EntityFrameworkCore;

namespace FensaTix.Database.Workspace
{
	/// <summary>
	/// As with any DbContext, an instance tracks the entities it loads and is not safe for
	/// concurrent use, so each unit of work should create its own instance and dispose it
	/// afterwards.
	/// </summary>
	public class WorkspaceContext : DbContext
	{
		/// <summary>
		/// Leaves the options unconfigured, which makes OnConfiguring supply the SQL Server
		/// connection when the context is first used.
		/// </summary>
		public WorkspaceContext()
		{
		}

		/// <summary>
		/// Takes options from dependency injection or a test; if they already choose a provider,
		/// IsConfigured is true and OnConfiguring adds nothing.
		/// </summary>
		public WorkspaceContext(DbContextOptions<WorkspaceContext> options)
			:base(options)
		{
		}

		/// <summary>
		/// EF Core assigns these sets when the context is constructed; each table name comes from
		/// the property name unless a ToTable call below overrides it. They are virtual so mocking
		/// libraries can replace them.
		/// </summary>
		public virtual DbSet<AccuracyInternalNotes> AccuracyInternalNotes { get; set; }
		public virtual DbSet<AccuracyInternalRemarks> AccuracyInternalRemarks { get; set; }
		public virtual DbSet<AuditStage> AuditStage { get; set; }
		public virtual DbSet<CountingModuleType> CountingModuleType { get; set; }
		public virtual DbSet<CustomerMeetingLoadCategory> CustomerMeetingLoadCategory { get; set; }
		public virtual DbSet<CustomerMeetingLoadDetails> CustomerMeetingLoadDetails { get; set; }
		public virtual DbSet<DeviceReport> DeviceReport { get; set; }
		public virtual DbSet<DeviceVerificationVideoLink> DeviceVerificationVideoLink { get; set; }
		public virtual DbSet<EntityType> EntityType { get; set; }
		public virtual DbSet<FirstLineDiagnosticCategory> FirstLineDiagnosticCategory { get; set; }
		public virtual DbSet<FirstLineDiagnosticWorkspace> FirstLineDiagnosticWorkspace { get; set; }
		public virtual DbSet<FensaTixCallCentre> FensaTixCallCentre { get; set; }
		public virtual DbSet<InstallationRemoteSupportRequestForm> InstallationRemoteSupportRequestForm { get; set; }
		public virtual DbSet<InstallationSupportWorkspace> InstallationSupportWorkspace { get; set; }
		public virtual DbSet<KeywordCountryRanking> KeywordCountryRanking { get; set; }
		public virtual DbSet<KeywordSeoworkspace> KeywordSeoworkspace { get; set; }
		public virtual DbSet<LanguagePerCountry> LanguagePerCountry { get; set; }
		public virtual DbSet<LeadTracker> LeadTracker { get; set; }
		public virtual DbSet<MailingList> MailingList { get; set; }
		public virtual DbSet<MailingListWorkspace> MailingListWorkspace { get; set; }
		public virtual DbSet<MetricDetails> MetricDetails { get; set; }
		public virtual DbSet<OnlineUnallocatedDeviceWorkspace> OnlineUnallocatedDeviceWorkspace { get; set; }
		public virtual DbSet<ProjectTrackingWorkspace> ProjectTrackingWorkspace { get; set; }
		public virtual DbSet<ReturnUnitWorkspace> ReturnUnitWorkspace { get; set; }
		public virtual DbSet<ReturnedUnitPostMortermStage> ReturnedUnitPostMortermStage { get; set; }
		public virtual DbSet<SageLatePaymentCustomerCategory> SageLatePaymentCustomerCategory { get; set; }
		public virtual DbSet<SageLatePaymentStage> SageLatePaymentStage { get; set; }
		public virtual DbSet<SageLatePaymentWorkspace> SageLatePaymentWorkspace { get; set; }
		public virtual DbSet<SageLatePaymentWorkspaceRevisionHistory> SageLatePaymentWorkspaceRevisionHistory { get; set; }
		public virtual DbSet<SiteReport> SiteReport { get; set; }
		public virtual DbSet<SiteVerificationDetails> SiteVerificationDetails { get; set; }
		public virtual DbSet<SiteVerificationVideoLink> SiteVerificationVideoLink { get; set; }
		public virtual DbSet<SourceOfNewVerification> SourceOfNewVerification { get; set; }
		public virtual DbSet<StockDetail> StockDetail { get; set; }
		public virtual DbSet<SupportRequestDetail> SupportRequestDetail { get; set; }
		public virtual DbSet<SupportRequestTicketLink> SupportRequestTicketLink { get; set; }
		public virtual DbSet<SupportTicketPendingAction> SupportTicketPendingAction { get; set; }
		public virtual DbSet<SupportTicketProductType> SupportTicketProductType { get; set; }
		public virtual DbSet<SupportTicketWorkspaceTicketStatus> SupportTicketWorkspaceTicketStatus { get; set; }
		public virtual DbSet<TicketRatingWorkspace> TicketRatingWorkspace { get; set; }
		public virtual DbSet<Vawtemp> Vawtemp { get; set; }
		public virtual DbSet<VerificationAssignationQualification> VerificationAssignationQualification { get; set; }
		public virtual DbSet<VerificationAssignationReadiness> VerificationAssignationReadiness { get; set; }
		public virtual DbSet<VerificationAssignationTuningCategory> VerificationAssignationTuningCategory { get; set; }
		public virtual DbSet<VerificationAssignationWorkspace> VerificationAssignationWorkspace { get; set; }
		public virtual DbSet<VerificationStageStatusLink> VerificationStageStatusLink { get; set; }
		public virtual DbSet<VerificationStatus> VerificationStatus { get; set; }

		/// <summary>
		/// EF Core calls this while initialising each context instance, before its first query or
		/// save.
		/// </summary>
		protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
		{
			// Without this check, a connection passed in through the options constructor would be
			// replaced by the default one.
			if (!optionsBuilder.IsConfigured)
			{
				// The named connection string is resolved by DBConnection.Connect; any exception
				// from it is raised when the context first needs its services, not in the
				// constructor.
				optionsBuilder.UseSqlServer(DBConnection.Connect("WorkspaceDF"));
			}
		}

		/// <summary>
		/// Runs once per context type and the resulting model is cached, so a change here affects
		/// every instance; settings made here take precedence over conventions and data
		/// annotations.
		/// </summary>
		protected override void OnModelCreating(ModelBuilder modelBuilder)
		{
			modelBuilder.Entity<AccuracyInternalNotes>(entity =>
			{
				// Keyless, so rows can be queried but are not tracked, and SaveChanges cannot
				// insert, update or delete them.
				entity.HasNoKey();

				entity.Property(e => e.CompanySerial).HasMaxLength(250);

				entity.Property(e => e.InternalNote).HasMaxLength(250);

				// datetime replaces the datetime2 EF Core would pick for DateTime; it has coarser
				// precision, about three milliseconds, and a narrower range, and values outside
				// that range fail on save.
				entity.Property(e => e.RecordCreateDate).HasColumnType("datetime");

				// Lengths become nvarchar(250); EF Core does not check them, so a longer string is
				// rejected by SQL Server at SaveChanges.
				entity.Property(e => e.Serial).HasMaxLength(250);
			});

			modelBuilder.Entity<AccuracyInternalRemarks>(entity =>
			{
				// IsRequired makes the column NOT NULL; with no default configured, a null here is
				// rejected by the database when changes are saved.
				entity.Property(e => e.CompanySerial).IsRequired();

				// A property with a SQL default is treated as generated on add: if its value is
				// still the CLR default on insert, EF Core leaves the column out, the database
				// writes the fixed date literal, and EF reads it back into the entity. Any other
				// value is inserted as given.
				entity.Property(e => e.CreatedUtcDateTime)
					.HasColumnType("datetime")
					.HasDefaultValueSql("('1970-01-01 00:00:00')");

				entity.Property(e => e.InternalRemarks).IsRequired();
			});

			modelBuilder.Entity<AuditStage>(entity =>
			{
				// Only a value still at its CLR default on insert is replaced by the database's 0;
				// any other value is sent as set.
				entity.Property(e => e.IsActive).HasDefaultValueSql("((0))");

				// IsUnicode(false) maps to varchar instead of nvarchar, so characters outside the
				// column's code page can be lost on save.
				entity.Property(e => e.Name).IsUnicode(false);

				entity.Property(e => e.VerificationAssignation).HasDefaultValueSql("((0))");
			});

			modelBuilder.Entity<CountingModuleType>(entity =>
			{
				// The key is supplied by the caller rather than an identity column; adding two
				// entities with the same Id to one context throws before anything reaches the
				// database.
				entity.Property(e => e.Id).ValueGeneratedNever();

				entity.Property(e => e.Category)
					.IsRequired()
					.HasMaxLength(50);

				entity.Property(e => e.CompatibleCountingModuleTypeId)
					.IsRequired()
					.HasMaxLength(255);

				entity.Property(e => e.CompatibleDeviceType)
					.IsRequired()
					.HasMaxLength(255);

				entity.Property(e => e.CompatibleFirmware)
					.IsRequired()
					.HasMaxLength(50);

				entity.Property(e => e.CompatibleFirmwareCondition)
					.IsRequired()
					.HasMaxLength(50);

				entity.Property(e => e.Name)
					.IsRequired()
					.HasMaxLength(255);
			});

			modelBuilder.Entity<CustomerMeetingLoadDetails>(entity =>
			{
				// Same omission rule as other defaults: a ResellerOpportunityId left at its CLR
				// default is written as 0 by the database.
				entity.Property(e => e.ResellerOpportunityId).HasDefaultValueSql("((0))");
			});

			modelBuilder.Entity<DeviceReport>(entity =>
			{
				// Column names are mapped explicitly wherever they differ from the property names,
				// so the generated SQL uses the exact database names.
				entity.Property(e => e.CreatedByUserId).HasColumnName("CreatedByUserID");

				entity.Property(e => e.CreatedUtcdateTime)
					.HasColumnName("CreatedUTCDateTime")
					.HasColumnType("datetime");

				// NOT NULL together with a default means a null DeviceSerial on insert is left out
				// and the database stores its default, instead of rejecting the row.
				entity.Property(e => e.DeviceSerial)
					.IsRequired()
					.HasDefaultValueSql("('')");

				entity.Property(e => e.ReportGuid)
					.HasColumnName("ReportGUID")
					.IsRequired()
					.HasDefaultValueSql("('')");

				entity.Property(e => e.ServerGuid)
					.HasColumnName("ServerGUID")
					.IsRequired()
					.HasDefaultValueSql("('')");
			});

			modelBuilder.Entity<DeviceVerificationVideoLink>(entity =>
			{
				entity.Property(e => e.DeviceSerial).IsRequired();

				entity.Property(e => e.ServerGuid)
					.HasColumnName("ServerGUID")
					.IsRequired();
			});

			modelBuilder.Entity<EntityType>(entity =>
			{
				// Keyless, so EntityTypeId is not used as a key and these rows are read-only
				// through this context.
				entity.HasNoKey();

				entity.Property(e => e.EntityTypeId).HasColumnName("EntityTypeID");
			});

			modelBuilder.Entity<FirstLineDiagnosticCategory>(entity =>
			{
				entity.Property(e => e.Id).HasColumnName("ID");

				entity.Property(e => e.Name)
					.HasColumnName("NAME")
					.IsRequired();
			});

			modelBuilder.Entity<FirstLineDiagnosticWorkspace>(entity =>
			{
				entity.Property(e => e.Id).HasColumnName("ID");

				entity.Property(e => e.TicketId).HasColumnName("TicketID");
			});

			modelBuilder.Entity<FensaTixCallCentre>(entity =>
			{
				entity.Property(e => e.Id).HasColumnName("ID");

				entity.Property(e => e.UtcCallDoneDate).HasColumnType("datetime");

				// An unset UtcCreatedDateTime on insert is filled by getdate() on the database
				// server, not by the caller's clock.
				entity.Property(e => e.UtcCreatedDateTime)
					.HasColumnType("datetime")
					.HasDefaultValueSql("(getdate())");
			});

			modelBuilder.Entity<InstallationRemoteSupportRequestForm>(entity =>
			{
				// An explicit key is needed because SupportRequestDetailId matches neither the Id
				// nor the type-name-plus-Id convention; the constraint name only matters for a
				// schema created from this model.
				entity.HasKey(e => e.SupportRequestDetailId)
					.HasName("PK__Installa__9B4BBAA0CB6C84EF");

				// Not generated, so each row must be given its SupportRequestDetailId before it is
				// saved.
				entity.Property(e => e.SupportRequestDetailId).ValueGeneratedNever();

				entity.Property(e => e.ExpectedDateTime).HasColumnType("datetime");

				entity.Property(e => e.Itinformation).HasColumnName("ITInformation");

				// The date type drops the time part, so a value stored here reads back at
				// midnight.
				entity.Property(e => e.RequestReceivedDate).HasColumnType("date");
			});

			modelBuilder.Entity<InstallationSupportWorkspace>(entity =>
			{
				// With newid() as default, an Id left unset on insert is filled by the database
				// with a random GUID and read back into the entity.
				entity.Property(e => e.Id).HasDefaultValueSql("(newid())");

				entity.Property(e => e.AssigneeName)
					.IsRequired()
					.HasMaxLength(255);

				entity.Property(e => e.RequestId)
					.IsRequired()
					.HasMaxLength(255);

				entity.Property(e => e.ScheduleDateTime).HasColumnType("datetime");
			});

			modelBuilder.Entity<KeywordCountryRanking>(entity =>
			{
				entity.Property(e => e.AggregationDateTime).HasColumnType("datetime");

				entity.Property(e => e.Breadcrumb).IsUnicode(false);

				entity.Property(e => e.Domain).IsUnicode(false);

				entity.Property(e => e.LocationName).IsUnicode(false);

				entity.Property(e => e.Sedomain)
					.HasColumnName("SEDomain")
					.IsUnicode(false);
			});

			modelBuilder.Entity<KeywordSeoworkspace>(entity =>
			{
				// Sets the table name explicitly because it differs in case from the class and
				// DbSet name that convention would use.
				entity.ToTable("KeywordSEOWorkspace");

				entity.Property(e => e.LastApicallDateTime)
					.HasColumnName("LastAPICallDateTime")
					.HasColumnType("datetime");

				entity.Property(e => e.LocationName).IsUnicode(false);
			});

			modelBuilder.Entity<LanguagePerCountry>(entity =>
			{
				entity.Property(e => e.Id).HasColumnName("ID");

				entity.Property(e => e.CountryCode)
					.IsRequired()
					.HasMaxLength(512);

				entity.Property(e => e.CountryName)
					.IsRequired()
					.HasMaxLength(512);

				// A LanguageCode left null on insert is filled with 'en' by the database; values
				// sent explicitly must still fit the 100-character NOT NULL column.
				entity.Property(e => e.LanguageCode)
					.IsRequired()
					.HasMaxLength(100)
					.HasDefaultValueSql("('en')");
			});

			modelBuilder.Entity<LeadTracker>(entity =>
			{
				entity.Property(e => e.CallAssignee).HasMaxLength(512);

				entity.Property(e => e.CallAttemptDateTime).HasColumnType("datetime");

				entity.Property(e => e.SecondEmailAttemptDateTime).HasColumnType("datetime");
			});

			modelBuilder.Entity<MailingList>(entity =>
			{
				entity.Property(e => e.Id).HasColumnName("ID");

				entity.Property(e => e.CreateDateTime).HasColumnType("datetime");

				// If DataSource is a non-nullable number, an explicit 0 equals its CLR default and
				// is left out of the insert, so the database stores 1; only other values are kept
				// as set.
				entity.Property(e => e.DataSource).HasDefaultValueSql("((1))");

				entity.Property(e => e.LastSyncOn).HasColumnType("datetime");

				entity.Property(e => e.MailChimpId).HasMaxLength(512);

				entity.Property(e => e.MailingListName)
					.IsRequired()
					.HasMaxLength(512);

				entity.Property(e => e.UpdatedDateTime).HasColumnType("datetime");
			});

			modelBuilder.Entity<MailingListWorkspace>(entity =>
			{
				entity.Property(e => e.Id).HasColumnName("ID");

				entity.Property(e => e.CompanyName).HasMaxLength(512);

				entity.Property(e => e.Country)
					.HasMaxLength(100)
					.IsUnicode(false);

				// getutcdate() fills an unset CreationDate with the database server's current UTC
				// time.
				entity.Property(e => e.CreationDate)
					.HasColumnType("datetime")
					.HasDefaultValueSql("(getutcdate())");

				entity.Property(e => e.Creator).HasMaxLength(512);

				entity.Property(e => e.CustomerName)
					.IsRequired()
					.HasMaxLength(512);

				entity.Property(e => e.Email)
					.IsRequired()
					.HasMaxLength(512);

				entity.Property(e => e.Language)
					.HasMaxLength(100)
					.IsUnicode(false);

				entity.Property(e => e.MailingListId).HasColumnName("MailingListID");

				entity.Property(e => e.Position).HasMaxLength(512);
			});

			modelBuilder.Entity<MetricDetails>(entity =>
			{
				// The unique index makes a second row with an existing MetricCode fail at
				// SaveChanges with a DbUpdateException; the bounded varchar length below keeps
				// MetricCode usable as an index key.
				entity.HasIndex(e => e.MetricCode)
					.HasName("IX_MetricDetails")
					.IsUnique();

				entity.Property(e => e.HeroicGuideLink).IsUnicode(false);

				entity.Property(e => e.MetricCode)
					.IsRequired()
					.HasMaxLength(255)
					.IsUnicode(false);

				entity.Property(e => e.MetricDescription).IsUnicode(false);

				entity.Property(e => e.MetricName)
					.HasMaxLength(255)
					.IsUnicode(false);

				entity.Property(e => e.MetricOutputFormat).IsUnicode(false);

				entity.Property(e => e.ReferenceKey)
					.IsRequired()
					.HasMaxLength(255)
					.IsUnicode(false);
			});

			modelBuilder.Entity<OnlineUnallocatedDeviceWorkspace>(entity =>
			{
				// CompanySerial is the primary key, supplied by the caller and limited to 20
				// characters; a longer serial is rejected when saved.
				entity.HasKey(e => e.CompanySerial)
					.HasName("PK__OnlineUn__F479169D51CC130A");

				entity.Property(e => e.CompanySerial).HasMaxLength(20);

				entity.Property(e => e.LastUpdatedDateTime).HasColumnType("datetime");
			});

			modelBuilder.Entity<ProjectTrackingWorkspace>(entity =>
			{
				entity.HasKey(e => e.ProjectId)
					.HasName("PK__ProjectT__761ABEF059A128E1");

				// The project key is supplied by the caller, not generated by the database.
				entity.Property(e => e.ProjectId).ValueGeneratedNever();

				entity.Property(e => e.ProjectTrackingLastUpdatedDateTime).HasColumnType("datetime");
			});

			modelBuilder.Entity<ReturnUnitWorkspace>(entity =>
			{
				entity.Property(e => e.Id).HasColumnName("ID");
			});

			modelBuilder.Entity<ReturnedUnitPostMortermStage>(entity =>
			{
				entity.Property(e => e.Id).HasColumnName("ID");

				entity.Property(e => e.Name)
					.HasColumnName("NAME")
					.IsRequired();
			});

			modelBuilder.Entity<SageLatePaymentCustomerCategory>(entity =>
			{
				entity.Property(e => e.Id).HasColumnName("ID");
			});

			modelBuilder.Entity<SageLatePaymentStage>(entity =>
			{
				entity.Property(e => e.Id).HasColumnName("ID");
			});

			modelBuilder.Entity<SageLatePaymentWorkspace>(entity =>
			{
				entity.Property(e => e.Id).HasColumnName("ID");

				// Maps to an uppercase column name with an underscore, which convention would not
				// produce from AccountRef.
				entity.Property(e => e.AccountRef).HasColumnName("ACCOUNT_REF");

				entity.Property(e => e.DaysFromFirstOverdue).HasColumnType("datetime");

				entity.Property(e => e.LastUpdated).HasColumnType("datetime");

				entity.Property(e => e.NextActionDueDate).HasColumnType("datetime");
			});

			modelBuilder.Entity<SageLatePaymentWorkspaceRevisionHistory>(entity =>
			{
				entity.Property(e => e.Id).HasColumnName("ID");

				entity.Property(e => e.AccountRef).HasColumnName("ACCOUNT_REF");

				entity.Property(e => e.DaysFromFirstOverdue).HasColumnType("datetime");

				// A LastEditedDateTime left unset on insert is filled by getdate(), the server's
				// local current time.
				entity.Property(e => e.LastEditedDateTime)
					.HasColumnType("datetime")
					.HasDefaultValueSql("(getdate())");

				entity.Property(e => e.LastUpdated).HasColumnType("datetime");

				entity.Property(e => e.NextActionDueDate).HasColumnType("datetime");
			});

			modelBuilder.Entity<SiteReport>(entity =>
			{
				entity.Property(e => e.ReportGuid)
					.HasColumnName("ReportGUID")
					.IsRequired()
					.HasDefaultValueSql("('')");

				entity.Property(e => e.ServerGuid)
					.HasColumnName("ServerGUID")
					.IsRequired()
					.HasDefaultValueSql("('')");
			});

			modelBuilder.Entity<SiteVerificationDetails>(entity =>
			{
				entity.Property(e => e.Id).HasColumnName("ID");

				entity.Property(e => e.ReadinessForSiteQc).HasColumnName("ReadinessForSiteQC");

				// Unlike the other ServerGuid mappings, no column name is set, so the column name
				// follows the property name.
				entity.Property(e => e.ServerGuid)
					.IsRequired()
					.HasDefaultValueSql("('')");

				entity.Property(e => e.SiteFirstCertifiedDateTime)
					.HasColumnType("datetime")
					.HasDefaultValueSql("('1970-01-01 00:00:00')");

				entity.Property(e => e.SiteLastCertifiedDateTime)
					.HasColumnType("datetime")
					.HasDefaultValueSql("('1970-01-01 00:00:00')");

				entity.Property(e => e.SiteLastTunedDateTime)
					.HasColumnType("datetime")
					.HasDefaultValueSql("('1970-01-01 00:00:00')");

				entity.Property(e => e.SiteQcdone).HasColumnName("SiteQCDone");
			});

			modelBuilder.Entity<SiteVerificationVideoLink>(entity =>
			{
				entity.Property(e => e.ServerGuid)
					.HasColumnName("ServerGUID")
					.IsRequired();
			});

			modelBuilder.Entity<SourceOfNewVerification>(entity =>
			{
				// Table and column names are given in lowercase explicitly, and the Id is supplied
				// by the caller.
				entity.ToTable("sourceOfNewVerification");

				entity.Property(e => e.Id)
					.HasColumnName("ID")
					.ValueGeneratedNever();

				entity.Property(e => e.Name)
					.HasColumnName("name")
					.HasMaxLength(255);
			});

			modelBuilder.Entity<StockDetail>(entity =>
			{
				// The key is the product id, supplied by the caller rather than generated.
				entity.HasKey(e => e.OdooProductId)
					.HasName("PK__StockDet__70962FC77E30042D");

				entity.Property(e => e.OdooProductId).ValueGeneratedNever();

				entity.Property(e => e.IncomingShipmentDate).HasColumnType("datetime");
			});

			modelBuilder.Entity<SupportRequestDetail>(entity =>
			{
				// newsequentialid() yields ordered GUIDs, so new rows land near the end of an
				// index on Id, unlike the random newid() of InstallationSupportWorkspace; SQL
				// Server only allows it in a column default, which is why it is configured here.
				entity.Property(e => e.Id).HasDefaultValueSql("(newsequentialid())");
			});

			modelBuilder.Entity<SupportTicketPendingAction>(entity =>
			{
				entity.Property(e => e.Id).ValueGeneratedNever();

				entity.Property(e => e.PendingActionName)
					.IsRequired()
					.IsUnicode(false);
			});

			modelBuilder.Entity<SupportTicketProductType>(entity =>
			{
				// Keyless despite its ID column, so the Id is not used for identity and no row of
				// this type can be saved through the context.
				entity.HasNoKey();

				entity.Property(e => e.Id).HasColumnName("ID");
			});

			modelBuilder.Entity<SupportTicketWorkspaceTicketStatus>(entity =>
			{
				// Status ids are supplied by the caller; StatusName is NOT NULL varchar.
				entity.Property(e => e.Id).ValueGeneratedNever();

				entity.Property(e => e.StatusName)
					.IsRequired()
					.IsUnicode(false);
			});

			modelBuilder.Entity<TicketRatingWorkspace>(entity =>
			{
				entity.Property(e => e.Id).HasColumnName("ID");

				entity.Property(e => e.RatingDate).HasColumnType("datetime");

				entity.Property(e => e.SupportTicketId).HasColumnName("SupportTicketID");
			});

			modelBuilder.Entity<Vawtemp>(entity =>
			{
				// Mapped to a lowercase table; unlike VerificationAssignationWorkspace below, its
				// required text columns have no defaults, so nulls there are rejected on save.
				entity.ToTable("vawtemp");

				entity.Property(e => e.AccuracyDisclaimer).IsUnicode(false);

				entity.Property(e => e.AccuracyInternalNotes).IsRequired();

				entity.Property(e => e.CountingUsageRequired).IsUnicode(false);

				entity.Property(e => e.CustomerVerificationRemark).IsRequired();

				entity.Property(e => e.DeviceProfile).IsUnicode(false);

				entity.Property(e => e.Qcpic).HasColumnName("QCPIC");

				entity.Property(e => e.QcreasonCategory).HasColumnName("QCReasonCategory");

				entity.Property(e => e.QcreviewEndDateTime)
					.HasColumnName("QCReviewEndDateTime")
					.HasColumnType("datetime");

				entity.Property(e => e.TuningEndDateTime).HasColumnType("datetime");

				entity.Property(e => e.TuningInstructions).IsUnicode(false);

				entity.Property(e => e.TuningStartDateTime).HasColumnType("datetime");

				entity.Property(e => e.VerificationEndDateTime).HasColumnType("datetime");

				entity.Property(e => e.VerificationStartDateTime).HasColumnType("datetime");
			});

			// These lookup tables take their ID from the caller, not from an identity column.
			modelBuilder.Entity<VerificationAssignationQualification>(entity =>
			{
				entity.Property(e => e.Id)
					.HasColumnName("ID")
					.ValueGeneratedNever();
			});

			modelBuilder.Entity<VerificationAssignationReadiness>(entity =>
			{
				entity.Property(e => e.Id)
					.HasColumnName("ID")
					.ValueGeneratedNever();
			});

			modelBuilder.Entity<VerificationAssignationTuningCategory>(entity =>
			{
				entity.Property(e => e.Id)
					.HasColumnName("ID")
					.ValueGeneratedNever();
			});

			modelBuilder.Entity<VerificationAssignationWorkspace>(entity =>
			{
				// Indexes declared here only shape a schema created from this model, through
				// migrations or EnsureCreated; queries run without them, and their names serve
				// only as index names.
				entity.HasIndex(e => e.TuningStartDateTime)
					.HasName("missing_index_2195_2194");

				// A composite index helps filters on its leading column alone or on both columns,
				// such as Assignee with AuditStage; a filter on AuditStage alone cannot seek on
				// it.
				entity.HasIndex(e => new { e.Assignee, e.AuditStage })
					.HasName("missing_index_5803_5802");

				entity.HasIndex(e => new { e.Assignee, e.QcreviewEndDateTime })
					.HasName("missing_index_1455_1454");

				entity.HasIndex(e => new { e.Assignee, e.TuningEndDateTime })
					.HasName("missing_index_1457_1456");

				entity.HasIndex(e => new { e.ChipsetCode, e.AuditStage })
					.HasName("missing_index_1448_1447");

				entity.HasIndex(e => new { e.TuningStartDateTime, e.AuditStage })
					.HasName("missing_index_1453_1452");

				entity.Property(e => e.AccuracyDisclaimer).IsUnicode(false);

				// A null AccuracyInternalNotes on insert is left out and the database default is
				// stored, so the NOT NULL column does not reject it.
				entity.Property(e => e.AccuracyInternalNotes)
					.IsRequired()
					.HasDefaultValueSql("('')");

				// It leads the index on ChipsetCode and AuditStage above, and SQL Server keys no
				// max-length column, so it takes the longest nvarchar an index key allows.
				entity.Property(e => e.ChipsetCode).HasColumnType("nvarchar(450)");

				entity.Property(e => e.AuditStatus).HasDefaultValueSql("((0))");

				entity.Property(e => e.CountingUsageRequired).IsUnicode(false);

				entity.Property(e => e.CustomerVerificationRemark)
					.IsRequired()
					.HasDefaultValueSql("('')");

				entity.Property(e => e.DeviceProfile).IsUnicode(false);

				entity.Property(e => e.Qcpic).HasColumnName("QCPIC");

				entity.Property(e => e.QcreasonCategory).HasColumnName("QCReasonCategory");

				// If these are non-nullable DateTime properties, their CLR default lies before the
				// datetime range and could not be stored; because it is left out of the insert,
				// the database writes its fixed literal instead. QC review uses a different
				// literal from the four columns below.
				entity.Property(e => e.QcreviewEndDateTime)
					.HasColumnName("QCReviewEndDateTime")
					.HasColumnType("datetime")
					.HasDefaultValueSql("('1970-01-01 00:00:00.000')");

				// The tuning and verification times share one default, converted to datetime in
				// SQL, under the same omission rule.
				entity.Property(e => e.TuningEndDateTime)
					.HasColumnType("datetime")
					.HasDefaultValueSql("(CONVERT([datetime],'1900-01-01'))");

				entity.Property(e => e.TuningInstructions).IsUnicode(false);

				entity.Property(e => e.TuningStartDateTime)
					.HasColumnType("datetime")
					.HasDefaultValueSql("(CONVERT([datetime],'1900-01-01'))");

				entity.Property(e => e.VerificationEndDateTime)
					.HasColumnType("datetime")
					.HasDefaultValueSql("(CONVERT([datetime],'1900-01-01'))");

				entity.Property(e => e.VerificationStartDateTime)
					.HasColumnType("datetime")
					.HasDefaultValueSql("(CONVERT([datetime],'1900-01-01'))");
			});

			// Only the column type is overridden; the key and other columns follow conventions.
			modelBuilder.Entity<VerificationStatus>(entity =>
			{
				entity.Property(e => e.UtcCreatedDateTime).HasColumnType("datetime");
			});
		}
	}
}
