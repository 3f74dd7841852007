/*
 * Entity Framework Core context for the reseller portal's companies, financial entities with their
 * site links, and users. When it is created without options, OnConfiguring takes the connection
 * from the ResellerPortalDF entry.
 */
using Microsoft.EntityFrameworkCore;

namespace FensaTix.Database.ResellerPortal
{
    /// <summary>
    /// The reseller portal tables. The provider follows the DBProviderType of the ResellerPortalDF entry.
    /// </summary>
    public class ResellerPortalContext : DbContext
    {
        /// <summary>
        /// Used with new; the connection then comes from OnConfiguring.
        /// </summary>
        public ResellerPortalContext()
        {
        }

        /// <summary>
        /// Options given here are used as passed, and the config file is never read.
        /// </summary>
        public ResellerPortalContext(DbContextOptions<ResellerPortalContext> options)
            : base(options)
        {
        }

        public virtual DbSet<Companies> Companies { get; set; }
        public virtual DbSet<FinancialEntities> FinancialEntities { get; set; }
        public virtual DbSet<FinancialEntitySiteLinks> FinancialEntitySiteLinks { get; set; }
        public virtual DbSet<Users> Users { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // Skipped when options were passed in, so the config entry is read only for contexts
            // created without options.
            if (!optionsBuilder.IsConfigured)
            {
                optionsBuilder.UseConfiguredProvider("ResellerPortalDF");
            }
        }
    }
}
