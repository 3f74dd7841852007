/*
 * Entity Framework Core context that maps five entity classes onto explicitly named tables and
 * connects through Npgsql. OnConfiguring runs for every instance, including one built with
 * injected options, and applies the connection string that DBConnection.Connect returns for the
 * name OdooDbConnection. OnModelCreating replaces EF naming conventions, tying each property to a
 * snake_case column and store type, so renaming a C# property leaves the column unchanged.
 */
using FensaTix.Database.Odoo;
using Microsoft.EntityFrameworkCore;
using Npgsql.EntityFrameworkCore.PostgreSQL;

public class OdooContext : DbContext
{
    /// <summary>
    /// Leaves all configuration to OnConfiguring, so new OdooContext() works without any options.
    /// </summary>
    public OdooContext()
    {
    }

    /// <summary>
    /// Accepts options from dependency injection or a factory; OnConfiguring still runs afterwards
    /// and adds the Npgsql connection.
    /// </summary>
    public OdooContext(DbContextOptions<OdooContext> options)
        : base(options)
    {
    }

    public virtual DbSet<CrmLeadTodolist> CrmLeadTodolists { get; set; }

    public virtual DbSet<CrmLeadTodolistCrmProjectDeliveryRel> CrmLeadTodolistCrmProjectDeliveryRels { get; set; }

    /// <summary>
    /// This property name is singular, unlike its siblings, and its entity maps to table tag_module
    /// rather than a name derived from TagCategory.
    /// </summary>
    public virtual DbSet<TagCategory> TagCategory { get; set; }
    public virtual DbSet<TagModuleEntityLink> TagModuleEntityLinks { get; set; }
    public virtual DbSet<IrModel> Models { get; set; }


    /// <summary>
    /// Connect is called each time a context instance configures itself.
    /// </summary>
    protected override void OnConfiguring(DbContextOptionsBuilder options)
     => options.UseNpgsql(FensaTix.Database.DBConnection.Connect("OdooDbConnection"));

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<TagCategory>(entity =>
        {
            // Each single-key entity names its primary key constraint PRIMARY; that name matters
            // only when EF generates the schema.
            entity.HasKey(e => e.Id).HasName("PRIMARY");

            entity.ToTable("tag_module");

            entity.Property(e => e.Id).HasColumnType("bigint(20)").HasColumnName("id");
            entity.Property(e => e.Name).HasMaxLength(255).HasColumnName("name");
            // datetime(3) keeps millisecond precision on the audit timestamps; CreateUid and
            // WriteUid are plain numeric columns with no relationship configured here.
            entity.Property(e => e.CreateDate).HasColumnType("datetime(3)").HasColumnName("create_date");
            entity.Property(e => e.WriteDate).HasColumnType("datetime(3)").HasColumnName("write_date");
            entity.Property(e => e.CreateUid).HasColumnType("bigint(20)").HasColumnName("create_uid");
            entity.Property(e => e.WriteUid).HasColumnType("bigint(20)").HasColumnName("write_uid");

        });

        // Link rows pair a TagModuleId with an EntityType and EntityId; none is configured as a
        // foreign key here, so EF enforces no relationship between them.
        modelBuilder.Entity<TagModuleEntityLink>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("PRIMARY");

            entity.ToTable("tag_module_entity_link");

            entity.Property(e => e.Id).HasColumnType("bigint(20)").HasColumnName("id");
            entity.Property(e => e.CreateDate).HasColumnType("datetime(3)").HasColumnName("create_date");
            entity.Property(e => e.WriteDate).HasColumnType("datetime(3)").HasColumnName("write_date");
            entity.Property(e => e.CreateUid).HasColumnType("bigint(20)").HasColumnName("create_uid");
            entity.Property(e => e.WriteUid).HasColumnType("bigint(20)").HasColumnName("write_uid");
            entity.Property(e => e.TagModuleId).HasColumnType("bigint(20)").HasColumnName("tag_module_id");
            entity.Property(e => e.EntityType).HasColumnType("bigint(20)").HasColumnName("entity_type");
            entity.Property(e => e.EntityId).HasColumnType("bigint(20)").HasColumnName("entity_id");

        });

        modelBuilder.Entity<IrModel>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("PRIMARY");

            entity.ToTable("ir_model");

            entity.Property(e => e.Name).HasMaxLength(255).HasColumnName("name");
            entity.Property(e => e.Id).HasColumnType("bigint(20)").HasColumnName("id");
            // Model is a string of up to 255 characters, stored next to Name.
            entity.Property(e => e.Model).HasMaxLength(255).HasColumnName("model");
            entity.Property(e => e.CreateDate).HasColumnType("datetime(3)").HasColumnName("create_date");
            entity.Property(e => e.WriteDate).HasColumnType("datetime(3)").HasColumnName("write_date");
            entity.Property(e => e.CreateUid).HasColumnType("bigint(20)").HasColumnName("create_uid");
            entity.Property(e => e.WriteUid).HasColumnType("bigint(20)").HasColumnName("write_uid");

        });

        modelBuilder.Entity<CrmLeadTodolist>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("PRIMARY");

            entity.ToTable("crm_lead_todolist");

            entity.Property(e => e.Name).HasMaxLength(255).HasColumnName("name");
            entity.Property(e => e.Id).HasColumnType("bigint(20)").HasColumnName("id");
            // Unlike the other columns, dateNow is camelCase; EF quotes it for PostgreSQL, but
            // hand-written SQL must write "dateNow" in quotes or the name is folded to lowercase.
            entity.Property(e => e.DateNow).HasColumnType("datetime(3)").HasColumnName("dateNow");
            entity.Property(e => e.DateAction).HasColumnType("datetime(3)").HasColumnName("date_action");
            entity.Property(e => e.Hours).HasColumnType("float").HasColumnName("hours");
            entity.Property(e => e.CurrentType).HasColumnType("bigint(20)").HasColumnName("current_type");
            entity.Property(e => e.TodolistPriority).HasMaxLength(255).HasColumnName("todolist_priority");
            entity.Property(e => e.TodolistStatus).HasColumnType("bigint(20)").HasColumnName("todolist_status");
            entity.Property(e => e.Assignee).HasColumnType("bigint(20)").HasColumnName("assignee");
            entity.Property(e => e.Reviewer).HasColumnType("bigint(20)").HasColumnName("reviewer");
            // Reviewed, IsSponsor, IsPublic and SalesReviewMeeting map to bool columns.
            entity.Property(e => e.Reviewed).HasColumnType("bool").HasColumnName("reviewed");
            entity.Property(e => e.IsSponsor).HasColumnType("bool").HasColumnName("is_sponsor");
            entity.Property(e => e.IsPublic).HasColumnType("bool").HasColumnName("is_public");
            entity.Property(e => e.SalesReviewMeeting).HasColumnType("bool").HasColumnName("sales_review_meeting");
            // CrmLeadId and TaskRefId are stored as plain numbers with no relationship configured.
            entity.Property(e => e.CrmLeadId).HasColumnType("bigint(20)").HasColumnName("crm_lead_id");
            entity.Property(e => e.TaskRefId).HasColumnType("bigint(20)").HasColumnName("task_ref_id");
            entity.Property(e => e.CreateDate).HasColumnType("datetime(3)").HasColumnName("create_date");
            entity.Property(e => e.WriteDate).HasColumnType("datetime(3)").HasColumnName("write_date");
            entity.Property(e => e.CreateUid).HasColumnType("bigint(20)").HasColumnName("create_uid");
            entity.Property(e => e.WriteUid).HasColumnType("bigint(20)").HasColumnName("write_uid");
            entity.Property(e => e.Comment).HasMaxLength(255).HasColumnName("comment");

        });





        modelBuilder.Entity<CrmLeadTodolistCrmProjectDeliveryRel>(entity =>
        {
            // The composite key lets each pair occur only once, so tracking or saving a duplicate
            // pair fails; no constraint name is set, so the provider's default name applies.
            entity.HasKey(e => new { e.CrmLeadTodolistId, e.CrmProjectDeliveryId });

            entity.ToTable("crm_lead_todolist_crm_project_delivery_rel");

            entity.Property(e => e.CrmProjectDeliveryId).HasColumnType("bigint(20)").HasColumnName("crm_project_delivery_id");
            entity.Property(e => e.CrmLeadTodolistId).HasColumnType("bigint(20)").HasColumnName("crm_lead_todolist_id");
        });
    }
}
