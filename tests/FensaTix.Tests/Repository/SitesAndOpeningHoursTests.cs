/*
 * Checks the branch, operating hour and hourly report repositories on the RetailCamControlPanel
 * context. The first test creates a branch with a new company and user and renames it by Id. It
 * then writes seven days of hours and three hourly reports for that branch, updates one of each
 * and deletes them. The second test sends a report for a branch id that cannot match and checks
 * three things: nothing is stored, the error reaches the caller, and one log file in MiscLogs
 * holds the rejected row.
 */
using System;
using System.IO;
using System.Linq;
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.Repository;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace FensaTix.Tests.Repository
{
    /// <summary>
    /// Branches upserted by Id, their weekly operating hours, and hourly summary reports saved
    /// in bulk (a failed bulk save goes to a log file and is rethrown). RetailCamControlPanel on MariaDB.
    /// </summary>
    public class SitesAndOpeningHoursTests
    {
        public SitesAndOpeningHoursTests() => TestEnvironment.UseShippedConfig();

        [Fact]
        public void BranchRepositories_UpsertBranch_OperatingHoursAndHourlyReports()
        {
            new RetailCamControlPanelContext().Database.EnsureCreated();
            var tag = Guid.NewGuid().ToString("N");
            // The company and user are created along with the branch, and the branch's generated
            // Id comes back.
            var branchId = new FfBranchRepository().CreateAndReturnId(new Ffbranches
            {
                BranchCode = "B-" + tag, BranchName = "Main", Timezone = "UTC",
                Company = new Companies { CompanyCode = "C-" + tag }, User = new Users { UserName = "U-" + tag }
            });
            // The branch is read again to learn the CompanyId and UserId the create produced,
            // which the upsert must carry.
            var branch = new FfBranchRepository().GetOneById(branchId);
            new FfBranchRepository().Upsert(new Ffbranches { Id = branchId, BranchCode = "B-" + tag, BranchName = "Renamed", Timezone = "UTC", CompanyId = branch.CompanyId, UserId = branch.UserId });
            // GetAllByCompanyId finds exactly one branch for the new company, with the new name
            // and the same Id.
            Assert.Equal(("Renamed", branchId), new FfBranchRepository().GetAllByCompanyId(branch.CompanyId).Select(x => (x.BranchName, x.Id)).Single());

            // Weekly hours: seven days created together, Sunday made a day off, then all removed.
            var open = new DateTime(2000, 1, 1, 9, 0, 0);
            // Days 0 to 6 each open at 9 and close 12 hours later, at 21.
            new FfbranchOperatingHoursRepository().CreateRange(Enumerable.Range(0, 7).Select(d => new FfbranchOperatingHours { BranchId = branchId, Day = d, StartTime = open, EndTime = open.AddHours(12) }).ToList());
            var sunday = new FfbranchOperatingHoursRepository().GetWhere(x => x.BranchId == branchId && x.Day == 0).Single();
            // Sunday, Day 0, gets equal start and end times and IsDayOff true, so the week still
            // has seven rows with one day off.
            new FfbranchOperatingHoursRepository().BulkUpdate(new() { new FfbranchOperatingHours { Id = sunday.Id, BranchId = branchId, Day = 0, StartTime = open, EndTime = open, IsDayOff = true } });
            var hours = new FfbranchOperatingHoursRepository();
            var week = hours.GetManyByBranchId(branchId);
            Assert.Equal((7, 0), (week.Count, week.Single(x => x.IsDayOff).Day));
            hours.BulkDelete(week);
            Assert.Empty(new FfbranchOperatingHoursRepository().GetManyByBranchId(branchId));

            // Hourly summary reports: saved as a range, one upserted by Id, then deleted.
            var day = new DateTime(2024, 5, 6);
            // Range(9, 3) gives hours 9, 10 and 11, each with ValueIn equal to its hour and no
            // ValueOut.
            new FfbranchSummaryHourlyReportRepository().CreateRange(Enumerable.Range(9, 3).Select(h => new FfbranchSummaryHourlyReports { BranchId = branchId, ValueDateTime = day.AddHours(h), ValueIn = h, Day = 1 }).ToList());
            var nine = new FfbranchSummaryHourlyReportRepository().GetMany(x => x.BranchId == branchId && x.ValueDateTime == day.AddHours(9)).Single();
            // The 9 o'clock row is upserted by Id to ValueIn 50 and ValueOut 40, so the rows
            // sorted by time read (50, 40), (10, 0), (11, 0).
            new FfbranchSummaryHourlyReportRepository().Upsert(new FfbranchSummaryHourlyReports { Id = nine.Id, BranchId = branchId, ValueDateTime = nine.ValueDateTime, ValueIn = 50, ValueOut = 40, Day = 1 });
            var reports = new FfbranchSummaryHourlyReportRepository();
            var stored = reports.GetMany(x => x.BranchId == branchId);
            Assert.Equal(new[] { (50, 40), (10, 0), (11, 0) }, stored.OrderBy(x => x.ValueDateTime).Select(x => (x.ValueIn, x.ValueOut)));
            reports.DeleteRange(stored);
            Assert.Empty(new FfbranchSummaryHourlyReportRepository().GetMany(x => x.BranchId == branchId));
        }

        [Fact]
        public void HourlyReports_FailedCreateRange_IsLoggedAndThrown()
        {
            new RetailCamControlPanelContext().Database.EnsureCreated();
            // The value is negative, with a magnitude between 2^40 and 2^50, so it differs per run
            // and the marker below matches only this run's log.
            var missingBranch = -Random.Shared.NextInt64(1L << 40, 1L << 50);
            // The log folder is resolved under the current directory, which is where the test
            // expects the repository to write.
            var logs = Path.Combine(Directory.GetCurrentDirectory(), "MiscLogs");
            var marker = "\"BranchId\":" + missingBranch;

            // The branch does not exist, so the save fails; the range is rolled back, written to MiscLogs and the error rethrown.
            Assert.Throws<DbUpdateException>(() => new FfbranchSummaryHourlyReportRepository().CreateRange(new() { new FfbranchSummaryHourlyReports { BranchId = missingBranch, ValueDateTime = DateTime.Today, ValueIn = 1 } }));
            // The failed range leaves no row for that branch id.
            Assert.Empty(new FfbranchSummaryHourlyReportRepository().GetMany(x => x.BranchId == missingBranch));
            // Single requires exactly one log whose text holds this run's marker and returns it;
            // files from other runs are skipped.
            var log = Directory.GetFiles(logs, "FfbranchSummaryHourlyReportRepository_CreateRange-*.txt").Single(f => File.ReadAllText(f).Contains(marker));
            Assert.Contains("foreign key", File.ReadAllText(log), StringComparison.OrdinalIgnoreCase);
            // The log is removed so MiscLogs does not grow with each run.
            File.Delete(log);
        }
    }
}
