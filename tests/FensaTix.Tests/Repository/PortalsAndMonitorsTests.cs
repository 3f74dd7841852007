/*
 * Exercises the repositories of three separate contexts against a live database, so each test
 * first makes sure its schema exists and then tags its rows with values unique to the run. The
 * reseller test creates a company, rewrites it with BulkUpdate, upserts a site link by Id and
 * deletes both. The second test checks that support tickets, meta users and service monitors each
 * upsert on their own business key rather than on the Id the caller passes, and that a lookup by
 * an unknown key gives null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.CentralServerControl;
using FensaTix.Database.ResellerPortal;
using FensaTix.Database.RetailCamModule;
using FensaTix.Database.SupportPortal;
using FensaTix.Repository;
using FensaTix.Repository.ResellerPortal;
using Repository;
using Xunit;

namespace FensaTix.Tests.Repository
{
    /// <summary>
    /// Reseller portal companies and financial entity site links, support portal
    /// tickets (upsert by SupportTicketId) and meta users (upsert by OdooUserId), and
    /// RetailCamModule service monitors (upsert by ServiceId), each on its own context (MariaDB here).
    /// </summary>
    public class PortalsAndMonitorsTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so this runs before every test
        /// and before any context or repository is constructed.
        /// </summary>
        public PortalsAndMonitorsTests() => TestEnvironment.UseShippedConfig();

        [Fact]
        public void ResellerPortalRepositories_CreateBulkUpdateUpsertDelete()
        {
            // EnsureCreated builds the schema only when the database does not exist yet; the
            // context is only needed for that, so it is disposed at once.
            using (var db = new ResellerPortalContext()) db.Database.EnsureCreated();
            // A fresh Guid as CompanyCode keeps this run's rows apart from others in the shared
            // database, so the Single and Empty checks below see only them.
            var tag = Guid.NewGuid().ToString("N");
            var when = new DateTime(2024, 9, 1, 8, 0, 0);

            var companies = new ResellerPortal_CompaniesRepository();
            var company = companies.CreateAndReturnEntity(new Companies { CompanyCode = tag, CompanyName = "Reseller", UpdatedDateTime = when });
            // BulkUpdate gets a new object that carries the stored Id rather than the entity
            // returned by the create, and the renamed company is read back through a new query.
            companies.BulkUpdate(new List<Companies> { new Companies { Id = company.Id, CompanyCode = tag, CompanyName = "Reseller Ltd", UpdatedDateTime = when.AddDays(1) } });
            Assert.Equal("Reseller Ltd", companies.GetWhere(x => x.CompanyCode == tag).Single().CompanyName);

            // Site links upsert by Id: an unknown Id creates, the stored Id is overwritten.
            var links = new ResellerPortal_FinancialEntitySiteLinksRepository();
            var link = links.CreateAndReturnEntity(new FinancialEntitySiteLinks { FinancialEntityId = company.Id, BranchId = 10, UpdatedDateTime = when });
            // The upsert passes link.Id with BranchId 11, so the row that held 10 now holds 11
            // instead of a second row appearing.
            links.Upsert(new FinancialEntitySiteLinks { Id = link.Id, FinancialEntityId = company.Id, BranchId = 11, UpdatedDateTime = when.AddDays(1) });
            Assert.Equal(11, links.GetWhere(x => x.Id == link.Id).Single().BranchId);

            // The link is removed before the company that its FinancialEntityId points to.
            links.Delete(link);
            companies.Delete(company);
            Assert.Empty(links.GetWhere(x => x.Id == link.Id));
            Assert.Empty(companies.GetWhere(x => x.CompanyCode == tag));
        }

        [Fact]
        public void SupportPortalAndMonitorRepositories_UpsertByTheirOwnKeys()
        {
            using (var db = new SupportPortalContext()) db.Database.EnsureCreated();
            using (var db = new RetailCamModuleContext()) db.Database.EnsureCreated();
            var when = new DateTime(2024, 9, 2, 14, 0, 0);

            // Tickets match on SupportTicketId: the second upsert overwrites the first row and keeps its Id.
            var ticketKey = Guid.NewGuid();
            new SupportTicketsRepository().Upsert(new SupportTickets { SupportTicketId = ticketKey, SupportTicketPrefix = "ST", TicketSubject = "Counter offline", CreateDateTime = when, FollowUpDateTime = when, LastUpdateDateTime = when, PendingActionDateTime = when });
            // The database-assigned Id of the first row is kept to show that the second upsert
            // does not replace it.
            var id = new SupportTicketsRepository().GetWhere(x => x.SupportTicketId == ticketKey).Single().Id;
            // Id is set 1000 above the stored one, but matching is on SupportTicketId, so the row
            // keeps its Id while subject, status and update time are overwritten.
            new SupportTicketsRepository().Upsert(new SupportTickets { Id = id + 1000, SupportTicketId = ticketKey, SupportTicketPrefix = "ST", TicketSubject = "Counter back online", TicketStatus = 2, CreateDateTime = when, FollowUpDateTime = when, LastUpdateDateTime = when.AddHours(3), PendingActionDateTime = when });
            var ticket = new SupportTicketsRepository().GetWhere(x => x.SupportTicketId == ticketKey).Single();
            Assert.Equal((id, "Counter back online", 2), (ticket.Id, ticket.TicketSubject, ticket.TicketStatus));

            // Meta users match on OdooUserId.
            var odooUserId = DateTime.UtcNow.Ticks;
            // Clock ticks serve as a user id that is unlikely to repeat between runs; the second
            // upsert renames the same row and sets Active to false.
            new MetaUserRepository().Upsert(new MetaUser { OdooUserId = odooUserId, OdooUserName = "Ann", Active = true });
            new MetaUserRepository().Upsert(new MetaUser { OdooUserId = odooUserId, OdooUserName = "Ann Lee", Active = false });
            var user = new MetaUserRepository().GetWhere(x => x.OdooUserId == odooUserId).Single();
            Assert.Equal(("Ann Lee", false), (user.OdooUserName, user.Active.Value));

            // Service monitors: CreateAndReturnId gives back the key; Upsert on it overwrites the row.
            var monitors = new RCMServerMonitorListRepository();
            // CreateAndReturnId hands back the monitor's key, which the upsert and both lookups
            // below use.
            var serviceId = monitors.CreateAndReturnId(new ServiceMonitorList { ServiceId = Guid.NewGuid(), ServiceName = "Gateway", ServiceUrl = "http://gateway.local/", CreationDateTime = when, NeedMonitor = true, ServiceOfflineThreshold = 3 });
            monitors.Upsert(new ServiceMonitorList { ServiceId = serviceId, ServiceName = "Gateway", ServiceUrl = "http://gateway.local/", CreationDateTime = when, NeedMonitor = true, DownCount = 2, LastPing = when.AddMinutes(5), ServiceOfflineThreshold = 3 });
            var monitor = new RCMServerMonitorListRepository().GetOneById(serviceId);
            Assert.Equal((2, when.AddMinutes(5)), (monitor.DownCount, monitor.LastPing.Value));
            // A random ServiceId matches no row, so GetOneById gives null rather than throwing.
            Assert.Null(monitors.GetOneById(Guid.NewGuid()));
        }
    }
}
