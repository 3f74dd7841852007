/*
 * Runs the billing repositories in one test: an account is created and upserted, summaries and
 * statements are numbered, overlap-checked and updated under it, and all three are deleted. The
 * account Id produced by Create ties every later row to it, and the entity tag from a fresh GUID
 * keeps reads apart from other runs. Summaries and statements each number themselves by counter,
 * checked here as consecutive, and each has its own overlap rule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.Billing;
using FensaTix.Repository.Billing;
using Xunit;

namespace FensaTix.Tests.Repository
{
    /// <summary>
    /// Billing accounts, summaries and statements (each numbered by its own counter,
    /// stored max + 1) through the Billing_* repositories on BillingContext/MariaDB.
    /// </summary>
    public class BillingTests
    {
        /// <summary>
        /// Loads the configuration before each test.
        /// </summary>
        public BillingTests() => TestEnvironment.UseShippedConfig();

        [Fact]
        public void BillingRepositories_AccountSummaryStatement_CountersOverlapsUpdateDelete()
        {
            // The context only ensures the schema and is disposed right away.
            using (var db = new BillingContext()) db.Database.EnsureCreated();
            var tag = Guid.NewGuid().ToString("N");
            var day = new DateTime(2024, 3, 1);

            // Create replaces any caller Id with a new GUID; Upsert by that Id overwrites the row.
            var accounts = new Billing_BillingAccountRepository();
            var account = new BillingAccount { Id = "ignored", ServerGuid = "S", EntityId = tag, IsActive = "Yes", BillingCycle = "Monthly", PaymentMode = "Card", ActivationDate = day, NextBillingDate = day.AddMonths(1) };
            accounts.Create(account);
            // Create writes the new Id back onto the passed object, so account.Id is used for
            // every later row.
            Assert.NotEqual("ignored", account.Id);
            accounts.Upsert(new BillingAccount { Id = account.Id, ServerGuid = "S", EntityId = tag, IsActive = "Yes", BillingCycle = "Yearly", PaymentMode = "Card", AccountBalance = 50, ActivationDate = day, NextBillingDate = day.AddYears(1) });
            var stored = new Billing_BillingAccountRepository().GetWhere(x => x.EntityId == tag).Single();
            // Upsert kept the Id and replaced the cycle with Yearly and the balance with 50.
            Assert.Equal((account.Id, "Yearly", 50d), (stored.Id, stored.BillingCycle, stored.AccountBalance));

            // Summaries are numbered max + 1: the next one follows the first.
            var summaries = new Billing_BillingSummaryRepository();
            // Month n covers day + n months up to the day before the next month, so month 0 ends
            // on day + 30 here.
            BillingSummary NewSummary(string actual, int month) => new BillingSummary { BillingAccountId = account.Id, FinancialYearId = "FY", PlanId = "P", ReferenceName = "R-" + month, Currency = "SGD", TaxCode = "T", IsActual = actual, StartDate = day.AddMonths(month), EndDate = day.AddMonths(month + 1).AddDays(-1) };
            var first = summaries.CreateAndReturnEntity(NewSummary("Yes", 0));
            var second = summaries.Upsert(NewSummary("No", 1));
            // The second summary, made by Upsert, takes the next counter after the first.
            Assert.Equal(first.Counter + 1, second.Counter);

            // Overlap: same account and IsActual, dates only, both ends included.
            Assert.True(summaries.DoesOverlapExist(account.Id, "Yes", day.AddDays(30), day.AddDays(40)));
            // The only "No" summary starts a month in, so days 10 to 20 miss it.
            Assert.False(summaries.DoesOverlapExist(account.Id, "No", day.AddDays(10), day.AddDays(20)));
            // The "Yes" summary ends the day before day + 1 month, so this range starts just after
            // it.
            Assert.False(summaries.DoesOverlapExist(account.Id, "Yes", day.AddMonths(1), day.AddMonths(2)));

            var changed = NewSummary("Yes", 0);
            changed.Id = first.Id;
            // Id and Counter are copied from the first summary so the bulk update writes onto that
            // row.
            changed.Counter = first.Counter;
            changed.ReferenceName = "Changed";
            summaries.BulkUpdate(new List<BillingSummary> { changed });
            Assert.Equal("Changed", new Billing_BillingSummaryRepository().GetWhere(x => x.Id == first.Id).Single().ReferenceName);

            // Statements keep their own counter and their overlap ignores IsActual.
            var statements = new Billing_StatementRepository();
            var statement = statements.CreateAndReturnEntity(new Statements { BillingAccountId = account.Id, ReferenceId = "ST-" + tag, Currency = "SGD", StatementCreationDate = day, StatementStartDate = day, StatementEndDate = day.AddDays(30), PaymentDueBy = day.AddDays(45) });
            var next = statements.CreateAndReturnEntity(new Statements { BillingAccountId = account.Id, ReferenceId = "ST2-" + tag, Currency = "SGD", StatementCreationDate = day, StatementStartDate = day.AddDays(60), StatementEndDate = day.AddDays(90), PaymentDueBy = day.AddDays(105) });
            // The second statement takes the next counter after the first.
            Assert.Equal(statement.Counter + 1, next.Counter);
            // The first statement ends on day + 30, and both ends count, so a range starting there
            // overlaps.
            Assert.True(statements.DoesOverlapExist(account.Id, day.AddDays(30), day.AddDays(31)));
            // Days 31 to 40 fall between the first statement's end and the second's start at day +
            // 60.
            Assert.False(statements.DoesOverlapExist(account.Id, day.AddDays(31), day.AddDays(40)));

            // Statements and summaries are deleted before the account they point to.
            statements.DeleteRange(statements.GetWhere(x => x.BillingAccountId == account.Id));
            summaries.DeleteRange(summaries.GetWhere(x => x.BillingAccountId == account.Id));
            accounts.DeleteRange(accounts.GetWhere(x => x.Id == account.Id));
            Assert.Empty(new Billing_StatementRepository().GetWhere(x => x.BillingAccountId == account.Id));
            Assert.Empty(new Billing_BillingSummaryRepository().GetWhere(x => x.BillingAccountId == account.Id));
            Assert.Empty(new Billing_BillingAccountRepository().GetWhere(x => x.EntityId == tag));
        }
    }
}
