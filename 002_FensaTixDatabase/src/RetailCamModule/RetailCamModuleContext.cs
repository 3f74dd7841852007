// The monitored services are the CentralServerControl ServiceMonitorList rows, under the name this part uses.
global using ServiceMonitorLists = FensaTix.Database.CentralServerControl.ServiceMonitorList;
using Microsoft.EntityFrameworkCore;

namespace FensaTix.Database.RetailCamModule
{
    /// <summary>
    /// The services the module monitors. The provider follows the DBProviderType of the
    /// RetailCamModuleDF entry.
    /// </summary>
    public class RetailCamModuleContext : DbContext
    {
        public RetailCamModuleContext()
        {
        }

        public RetailCamModuleContext(DbContextOptions<RetailCamModuleContext> options)
            : base(options)
        {
        }

        public virtual DbSet<ServiceMonitorLists> ServiceMonitorLists { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            if (!optionsBuilder.IsConfigured)
            {
                optionsBuilder.UseConfiguredProvider("RetailCamModuleDF");
            }
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<ServiceMonitorLists>().HasKey(e => e.ServiceId);
        }
    }
}
