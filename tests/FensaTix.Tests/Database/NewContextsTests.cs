/*
 * Tests for the newly added EF Core contexts, each pointed at MariaDB by the shipped Config.json.
 * Each test runs EnsureCreated, saves a row (in two tests a parent with a child added through its
 * navigation collection), then reads it back in a fresh context by a unique key. One test swaps in
 * an inline configuration to check that RetailCamControlPanelContext chooses SQL Server when its
 * entry names that provider.
 */
using System;
using System.Linq;
using FensaTix.Database.CentralServerControl;
using FensaTix.Database.ResellerPortal;
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.Database.RetailCamModule;
using FensaTix.Database.SupportPortal;
using Microsoft.EntityFrameworkCore;
using Xunit;
using RccpCompanies = FensaTix.Database.RetailCamControlPanel.Companies;

namespace FensaTix.Tests.Database
{
    /// <summary>
    /// Each added context, pointed at MariaDB by Config.json, builds its schema with EnsureCreated and
    /// round-trips a row.
    /// </summary>
    public class NewContextsTests
    {
        /// <summary>
        /// Runs before each test, so every test starts from the shipped configuration.
        /// </summary>
        public NewContextsTests() => TestEnvironment.UseShippedConfig();

        [Fact]
        public void RetailCamControlPanelContext_RoundTripsABusRouteWithItsTripOnMariaDB()
        {
            var id = Guid.NewGuid();
            using (var db = new RetailCamControlPanelContext())
            {
                db.Database.EnsureCreated();
                // The route, the new company and the trip added below are all inserted by one
                // SaveChanges. The trip and company keys come from the navigations rather than
                // being set by hand.
                var route = new BusRoutes { Id = id, RouteName = "Loop", Company = new RccpCompanies { CompanyName = "Bus Co" } };
                route.BusTrips.Add(new BusTrips { Id = Guid.NewGuid(), TripName = "Morning", OperateOnMonday = true });
                db.BusRoutes.Add(route);
                db.SaveChanges();
            }
            using (var db = new RetailCamControlPanelContext())
            {
                // Include loads the trips and the company in the same query, and the assertions
                // read those navigations.
                var route = db.BusRoutes.Include(x => x.BusTrips).Include(x => x.Company).Single(x => x.Id == id);
                Assert.Equal("Morning", route.BusTrips.Single().TripName);
                Assert.Equal("Bus Co", route.Company.CompanyName);
            }
        }

        [Fact]
        public void RetailCamControlPanelContext_UsesSqlServerWhenItsEntryNamesMsSQLServer()
        {
            // An entry named RetailCamControlPanelDF with DBProviderType MsSQLServer is enough for
            // the context to choose the SQL Server provider.
            TestEnvironment.WithConfig("{ \"DatabaseConnectionString\": [ { \"Name\": \"RetailCamControlPanelDF\", \"DBProviderType\": \"MsSQLServer\", \"DataSource\": \"127.0.0.1,1433\", \"UserID\": \"u\", \"Password\": \"p\", \"InitialCatalog\": \"rccp\", \"IsEnabled\": true } ] }", () =>
            {
                using (var db = new RetailCamControlPanelContext())
                {
                    // Neither assertion opens a connection. The provider name and the catalog
                    // "rccp" come straight from the configured entry.
                    Assert.Equal("Microsoft.EntityFrameworkCore.SqlServer", db.Database.ProviderName);
                    Assert.Equal("rccp", db.Database.GetDbConnection().Database);
                }
            });
        }

        [Fact]
        public void CentralServerControlContext_RoundTripsAComponentBatchWithAComponentOnMariaDB()
        {
            var id = Guid.NewGuid();
            using (var db = new CentralServerControlContext())
            {
                db.Database.EnsureCreated();
                // Embedding the Guid in BatchId keeps the batch code unique across runs.
                var batch = new ComponentBatch { Id = id, BatchId = "B-" + id };
                // The component joins the batch through its collection, so SaveChanges sets the
                // component's batch key.
                batch.ComponentList.Add(new ComponentList { Id = Guid.NewGuid(), ComponentSerial = "S-" + id, ComponentType = 3 });
                db.ComponentBatch.Add(batch);
                db.SaveChanges();
            }
            using (var db = new CentralServerControlContext())
                Assert.Equal("S-" + id, db.ComponentBatch.Include(x => x.ComponentList).Single(x => x.Id == id).ComponentList.Single().ComponentSerial);
        }

        [Fact]
        public void ResellerPortalContext_RoundTripsAFinancialEntitySiteLinkOnMariaDB()
        {
            // Declared outside the using block because the key is known only after SaveChanges.
            long id;
            using (var db = new ResellerPortalContext())
            {
                db.Database.EnsureCreated();
                // Id is left unset, and the assignment after SaveChanges reads the key the
                // database generated.
                var link = new FinancialEntitySiteLinks { FinancialEntityId = 4, BranchId = 77, UpdatedDateTime = DateTime.Today };
                db.FinancialEntitySiteLinks.Add(link);
                db.SaveChanges();
                id = link.Id;
            }
            using (var db = new ResellerPortalContext())
                Assert.Equal(77, db.FinancialEntitySiteLinks.Single(x => x.Id == id).BranchId);
        }

        [Fact]
        public void SupportPortalContext_RoundTripsAMetaUserOnMariaDB()
        {
            // A Guid-based email makes the lookup after saving match only this run's row.
            var email = Guid.NewGuid() + "@example.com";
            using (var db = new SupportPortalContext())
            {
                db.Database.EnsureCreated();
                db.MetaUser.Add(new MetaUser { OdooUserId = 12, OdooUserName = "agent", OdooUserEmail = email, Active = true });
                db.SaveChanges();
            }
            using (var db = new SupportPortalContext())
                Assert.Equal(12, db.MetaUser.Single(x => x.OdooUserEmail == email).OdooUserId);
        }

        [Fact]
        public void RetailCamModuleContext_RoundTripsAServiceMonitorListOnMariaDB()
        {
            var id = Guid.NewGuid();
            using (var db = new RetailCamModuleContext())
            {
                db.Database.EnsureCreated();
                // The read below filters on ServiceId, the Guid set here.
                db.ServiceMonitorLists.Add(new ServiceMonitorList { ServiceId = id, ServiceName = "sync", ServiceUrl = "http://127.0.0.1:5000", NeedMonitor = true, CreationDateTime = DateTime.Today });
                db.SaveChanges();
            }
            using (var db = new RetailCamModuleContext())
                Assert.Equal("sync", db.ServiceMonitorLists.Single(x => x.ServiceId == id).ServiceName);
        }
    }
}
