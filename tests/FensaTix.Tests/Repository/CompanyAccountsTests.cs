/*
 * Tests the company, company setting, credit, credit consumption and page link repositories
 * against the RetailCamControlPanel database. The first test runs a full cycle: it upserts a
 * company twice and its settings twice, adds two credits and changes them with BulkUpdate, then
 * creates, updates and deletes a consumption tied to the first credit. The second test checks two
 * refusals, the DONTDELETE company code and Update on absent settings, and then removes its
 * company with ExecuteDelete directly on the context. Each test keys its rows on a fresh GUID
 * string so that runs on a shared database do not see each other's data.
 */
using System;
using System.Linq;
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.Repository;
using FensaTix.Repository.RetailCamControlPanel;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace FensaTix.Tests.Repository
{
    /// <summary>
    /// Companies and their settings upserted by Id and CompanyId, credits saved in bulk and
    /// their consumption. RetailCamControlPanel on MariaDB.
    /// </summary>
    public class CompanyAccountsTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this setup runs before each of the three
        /// tests.
        /// </summary>
        public CompanyAccountsTests() => TestEnvironment.UseShippedConfig();

        [Fact]
        public void CompanyAndCreditRepositories_UpsertCompanyAndSettings_BulkUpdateCreditsAndConsume()
        {
            // Each test creates the schema itself when the database is missing.
            new RetailCamControlPanelContext().Database.EnsureCreated();
            var tag = Guid.NewGuid().ToString("N");

            // A company with no Id is created; an Upsert carrying its Id overwrites it.
            new CompanyRepository().Upsert(new Companies { CompanyCode = "C-" + tag, CompanyName = "Old", RetailCam = true });
            // The company is found by its unique code because its generated Id is needed for the
            // next Upsert.
            var company = new CompanyRepository().GetWhere(x => x.CompanyCode == "C-" + tag).Single();
            new CompanyRepository().Upsert(new Companies { Id = company.Id, CompanyCode = "C-" + tag, CompanyName = "New", RetailCam = true });
            // GetOne is called on two new repositories so that both values are read from the
            // database after the overwrite.
            Assert.Equal(("New", true), (new CompanyRepository().GetOne(company.Id).CompanyName, new CompanyRepository().GetOne(company.Id).RetailCam));

            // Settings are one row per company: the second Upsert updates it.
            new CompanySettingRepository().Upsert(new CompanySettings { CompanyId = company.Id, Currency = "SGD", Smtpport = 25 });
            new CompanySettingRepository().Upsert(new CompanySettings { CompanyId = company.Id, Currency = "EUR", Smtpport = 587 });
            var settings = new CompanySettingRepository().GetWhere(x => x.CompanyId == company.Id).Single();
            // Single proves that the second call did not add a second settings row.
            Assert.Equal(("EUR", 587), (settings.Currency, settings.Smtpport));

            // Credits: added together, updated through the bulk save, then consumed.
            var credits = new RCCP_CreditRepository();
            credits.AddRange(new[]
            {
                new Credits { Type = 1, EntityType = 2, EntityTypeId = tag, CreatedUtcDateTime = new DateTime(2024, 1, 1) },
                new Credits { Type = 1, EntityType = 2, EntityTypeId = tag, CreatedUtcDateTime = new DateTime(2024, 1, 2) }
            });
            // Ordering by creation time fixes stored[0] as the first credit, whose Id the
            // consumption below refers to.
            var stored = credits.GetWhere(x => x.EntityTypeId == tag).OrderBy(x => x.CreatedUtcDateTime).ToList();
            stored.ForEach(x => x.Type = 3);
            // The entities passed to BulkUpdate were already changed in memory, and the read below
            // must see Type 3 on both rows.
            credits.BulkUpdate(stored);
            Assert.Equal(new[] { 3, 3 }, credits.GetWhere(x => x.EntityTypeId == tag).Select(x => x.Type));

            var consumptions = new RCCP_CreditConsumptionRepository();
            var used = consumptions.CreateAndReturnEntity(new CreditConsumptions { CreditId = stored[0].Id, EntityType = 2, EntityTypeId = tag, UtcDateTime = new DateTime(2024, 2, 1) });
            // A positive Id shows that the returned entity has its database-generated key filled
            // in.
            Assert.True(used.Id > 0);
            used.UtcDateTime = new DateTime(2024, 2, 2);
            consumptions.Update(used);
            Assert.Equal(new DateTime(2024, 2, 2), consumptions.GetWhere(x => x.CreditId == stored[0].Id).Single().UtcDateTime);

            // The consumption is deleted before the credits it references.
            consumptions.Delete(used);
            stored.ForEach(credits.Delete);
            Assert.Empty(consumptions.GetWhere(x => x.EntityTypeId == tag));
            Assert.Empty(credits.GetWhere(x => x.EntityTypeId == tag));
        }

        [Fact]
        public void CompanyRepositories_RefuseToOverwriteDontDeleteCompanyOrMissingSettings()
        {
            new RetailCamControlPanelContext().Database.EnsureCreated();
            var name = "Keep " + Guid.NewGuid().ToString("N");
            // The DONTDELETE code is the case under test. The name carries the unique tag so the
            // row can be found again.
            new CompanyRepository().Upsert(new Companies { CompanyCode = "DONTDELETE", CompanyName = name });
            var kept = new CompanyRepository().GetWhere(x => x.CompanyName == name).Single();

            // A DONTDELETE company is never matched, so an Upsert with its Id tries to insert that Id again and fails.
            Assert.Throws<DbUpdateException>(() => new CompanyRepository().Upsert(new Companies { Id = kept.Id, CompanyCode = "DONTDELETE", CompanyName = "Changed" }));
            // The failed Upsert left the stored name unchanged.
            Assert.Equal(name, new CompanyRepository().GetOne(kept.Id).CompanyName);

            // Update, unlike Upsert, does not create settings for a company that has none.
            var error = Assert.Throws<Exception>(() => new CompanySettingRepository().Update(new CompanySettings { CompanyId = kept.Id, Currency = "SGD" }));
            // The exact message text is asserted, so changing the repository's exception text
            // breaks this test.
            Assert.Equal("CompanySettings entity not found", error.Message);
            Assert.Null(new CompanySettingRepository().GetOne(kept.Id));

            // Cleanup goes around CompanyRepository and deletes the row with a set-based
            // ExecuteDelete on the context.
            new RetailCamControlPanelContext().Companies.Where(x => x.Id == kept.Id).ExecuteDelete();
        }

        [Fact]
        public void CompanyPageLinksRepository_DeleteTakesTheIdAsAString()
        {
            new RetailCamControlPanelContext().Database.EnsureCreated();
            var page = Guid.NewGuid().ToString("N");
            var links = new CompanyPageLinksRepository();
            // CompanyId 3 is a fixed value; the row is found again only through the unique PageId.
            links.Insert(new CompanyPageLinks { CompanyId = 3, PageId = page });
            var stored = links.GetWhere(x => x.PageId == page).Single();

            // The key is converted to its string form because this Delete takes the Id as a
            // string.
            links.Delete(stored.Id.ToString());
            Assert.Empty(new CompanyPageLinksRepository().GetWhere(x => x.PageId == page));
        }
    }
}
