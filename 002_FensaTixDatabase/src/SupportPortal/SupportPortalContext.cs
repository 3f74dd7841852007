using Microsoft.EntityFrameworkCore;

namespace FensaTix.Database.SupportPortal
{
    /// <summary>
    /// The support portal users and tickets. The provider follows the DBProviderType of the
    /// SupportPortalDF entry.
    /// </summary>
    public class SupportPortalContext : DbContext
    {
        public SupportPortalContext()
        {
        }

        public SupportPortalContext(DbContextOptions<SupportPortalContext> options)
            : base(options)
        {
        }

        public virtual DbSet<MetaUser> MetaUser { get; set; }
        public virtual DbSet<SupportTickets> SupportTickets { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            if (!optionsBuilder.IsConfigured)
            {
                optionsBuilder.UseConfiguredProvider("SupportPortalDF");
            }
        }
    }
}
