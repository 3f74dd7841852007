/*
 * Tests the MongoDB-backed log repositories by writing entries and reading them back with GetAll.
 * The collections may hold other runs' entries, so each entry's details string starts with a fresh
 * GUID tag and the Mine helper filters on it. The first test covers five repositories with two
 * entries each. The second checks that DataForSEORepository.GetAll keeps only entries whose last
 * run falls on the current day, and the third writes through
 * TORTELIOUtility.LoggingModule.CreateLog and reads the entry back with
 * DeviceActivityLogsRespository. Ids come back as 24-character strings, the hex form of a MongoDB
 * ObjectId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database;
using FensaTix.Models;
using FensaTix.Repository;
using FensaTix.Utility;
using LoggingManagers.Helper;
using Xunit;
using Action = LoggingManagers.Helper.Action;

namespace FensaTix.Tests.Repository
{
    /// <summary>
    /// The repositories that keep their records in MongoDB ("dbo" database, through MongoDBUtility and the
    /// stand-in on Config.json's Id 10 entry). The stand-in is shared: every entry carries a per-run tag.
    /// </summary>
    public class MongoLogsTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this setup runs before each of the three
        /// tests.
        /// </summary>
        public MongoLogsTests() => TestEnvironment.UseShippedConfig();

        /// <summary>
        /// Kind is set to Utc because the equality checks below compare this value with values read
        /// back from storage.
        /// </summary>
        static readonly DateTime At = new DateTime(2024, 5, 6, 7, 8, 9, DateTimeKind.Utc);

        /// <summary>
        /// Keeps the items whose details start with tag, drops null details and sorts by details.
        /// With tag + 1 and tag + 2 the order is entry 1 then entry 2, which the expected arrays
        /// rely on.
        /// </summary>
        static List<T> Mine<T>(IEnumerable<T> all, Func<T, string> details, string tag) =>
            all.Where(x => details(x) != null && details(x).StartsWith(tag)).OrderBy(details).ToList();

        [Fact]
        public void ActivityLogRepositories_CreateTwoEntriesEach_AndReadThemBackWithTheirFields()
        {
            var tag = Guid.NewGuid().ToString("N");
            var server = Guid.NewGuid();

            var devices = new DeviceActivityLogsRespository();
            foreach (var n in new[] { 1, 2 })
                devices.Create(new DeviceActivityLog { ActionDetails = tag + n, CompanySerial = "C" + n, ServerGuid = server, CompanyId = 7, BranchId = n, UploadedLocalDateTime = At, UploadedUTCDateTimeStamp = 1714979289, UpdatedByUserSource = UpdatedByUserSource.WebForm, UpdatedBy = 42, Action = Action.StockIn });
            // GetAll returns the whole collection; Mine narrows it to this run's two entries.
            var device = Mine(new DeviceActivityLogsRespository().GetAll(), x => x.ActionDetails, tag);
            Assert.Equal(new[] { "C1", "C2" }, device.Select(x => x.CompanySerial));
            // The long literals match the numeric fields' types, so the tuple equality compares
            // like with like.
            Assert.All(device, x => Assert.Equal((server, 7L, At, 1714979289L, UpdatedByUserSource.WebForm, 42L, Action.StockIn), (x.ServerGuid, x.CompanyId, x.UploadedLocalDateTime, x.UploadedUTCDateTimeStamp, x.UpdatedByUserSource, x.UpdatedBy, x.Action)));
            // Both Ids must be distinct and 24 characters long, which shows that each Create got
            // its own generated key.
            Assert.Equal(2, device.Select(x => x.Id).Distinct().Count(id => id != null && id.Length == 24));

            var allocations = new DeviceAllocationActivityLogsRepository();
            foreach (var n in new[] { 1, 2 })
                allocations.Create(new DeviceAllocationLog { ActionDetails = tag + n, ChipsetSerial = "K" + n, ServerGuid = server, BranchId = n, Action = Action.UpdateComponent });
            var allocation = Mine(allocations.GetAll(), x => x.ActionDetails, tag);
            // BranchId holds n, so each chipset serial pairs with its own branch.
            Assert.Equal(new[] { ("K1", 1L), ("K2", 2L) }, allocation.Select(x => (x.ChipsetSerial, x.BranchId)));
            Assert.All(allocation, x => Assert.Equal((server, Action.UpdateComponent), (x.ServerGuid, x.Action)));

            // UserActivityLog takes ServerGuid as a string, hence server.ToString() in the loop.
            var users = new UserActivityLogsRepository();
            foreach (var n in new[] { 1, 2 })
                users.Create(new UserActivityLog { ActionDetails = tag + n, Version = "v" + n, ServerGuid = server.ToString(), UpdatedBy = n, Action = Action.Grading });
            var user = Mine(users.GetAll(), x => x.ActionDetails, tag);
            Assert.Equal(new[] { ("v1", 1L, Action.Grading), ("v2", 2L, Action.Grading) }, user.Select(x => (x.Version, x.UpdatedBy, x.Action)));

            // Both verification repositories take and give SiteVerificationActivityLog, each in its own collection.
            var deviceChecks = new DeviceVerificationActivityLogsRepository();
            var siteChecks = new SiteVerificationActivityLogsRepository();
            foreach (var n in new[] { 1, 2 })
            {
                deviceChecks.Create(new SiteVerificationActivityLog { ActionDetails = tag + "d" + n, ServerGuid = "S" + n, BranchId = n, Time = At, Action = Action.FinalQC });
                siteChecks.Create(new SiteVerificationActivityLog { ActionDetails = tag + "s" + n, ServerGuid = "S" + n, BranchId = n, Time = At, Action = Action.QualityControl });
            }
            // Mine filters only on the tag, which the d and s entries share. The two-item results
            // below therefore hold only when each repository reads its own collection.
            var deviceCheck = Mine(deviceChecks.GetAll(), x => x.ActionDetails, tag);
            var siteCheck = Mine(siteChecks.GetAll(), x => x.ActionDetails, tag);
            Assert.Equal(new[] { (tag + "d1", "S1", At, Action.FinalQC), (tag + "d2", "S2", At, Action.FinalQC) }, deviceCheck.Select(x => (x.ActionDetails, x.ServerGuid, x.Time, x.Action)));
            Assert.Equal(new[] { (tag + "s1", 1L, Action.QualityControl), (tag + "s2", 2L, Action.QualityControl) }, siteCheck.Select(x => (x.ActionDetails, x.BranchId, x.Action)));
        }

        [Fact]
        public void DataForSEORepository_GetAllKeepsOnlyKeywordDataWhoseLastRunIsToday()
        {
            // Builds one entry whose version string carries the tag and a label. The last run time
            // is the only field that differs between the three entries.
            DataForSEO Entry(string version, DateTime lastRun) => new DataForSEO
            {
                LastRunDateTime = lastRun,
                ApiResponse = new DataForSEOModel
                {
                    Version = version, Cost = 0.25, Tasks_count = 1,
                    Tasks = new List<Tasks> { new Tasks { Id = "t-" + version, Status_code = 20000, Path = new List<string> { "v3", "serp" },
                        Data = new Data { Keyword = "fensatix " + version, Location_code = 2702 },
                        Result = new List<Result> { new Result { Keyword = "fensatix " + version, Datetime = At, Items_count = 1,
                            Items = new List<Items> { new Items { Rank_group = 3, Rank_absolute = 5, Domain = "example.org" } } } } } }
                }
            };

            // GetAll compares with the day it reads on: run again when midnight passed during the run.
            string tag;
            List<DataForSEO> today;
            DateTime day;
            do
            {
                // day is read before the writes, and the loop repeats if DateTime.Today has
                // changed by the end. This keeps the today, yesterday and tomorrow labels in line
                // with the day GetAll compared against.
                day = DateTime.Today;
                tag = Guid.NewGuid().ToString("N");
                var repository = new DataForSEORepository();
                // Noon today, noon the day before (minus 12 hours) and noon the day after (plus 36
                // hours) lie well clear of midnight on either side.
                repository.Create(Entry(tag + "-today", day.AddHours(12)));
                repository.Create(Entry(tag + "-yesterday", day.AddHours(-12)));
                repository.Create(Entry(tag + "-tomorrow", day.AddHours(36)));
                // Each pass uses a new tag, so entries from an earlier pass are not counted.
                today = new DataForSEORepository().GetAll().Where(x => x.ApiResponse.Version.StartsWith(tag)).ToList();
            } while (DateTime.Today != day);
            var kept = Assert.Single(today);
            Assert.Equal(tag + "-today", kept.ApiResponse.Version);
            Assert.Equal(24, kept.Id.Length);
            var task = Assert.Single(kept.ApiResponse.Tasks);
            var item = Assert.Single(Assert.Single(task.Result).Items);
            // Reading back the nested task, data, result and item fields shows that the whole
            // document tree is stored, not only its top level.
            Assert.Equal(("fensatix " + tag + "-today", 2702, At, 3, 5, "example.org"), (task.Data.Keyword, task.Data.Location_code, task.Result[0].Datetime, item.Rank_group, item.Rank_absolute, item.Domain));
        }

        [Fact]
        public void LoggingModuleCreateLog_DeviceActivityEntryComesBackThroughDeviceActivityLogsRespository()
        {
            var tag = Guid.NewGuid().ToString("N");
            var server = Guid.NewGuid();
            // The entry is written through the shared logging module rather than a repository, and
            // UploadedUTCDateTimeStamp is left unset.
            TORTELIOUtility.LoggingModule.CreateLog(new DeviceActivityLog { ActionDetails = tag, ChipsetSerial = "chip", ServerGuid = server, CompanyId = 3, BranchId = 4, UploadedLocalDateTime = At, UpdatedBy = 9, Action = Action.WifiSsidCheck });

            // Assert.Single with a predicate fails if the tag matches no entry or more than one
            // entry in the collection.
            var log = Assert.Single(new DeviceActivityLogsRespository().GetAll(), x => x.ActionDetails == tag);
            Assert.Equal(("chip", server, 3L, 4L, At, 9L, Action.WifiSsidCheck), (log.ChipsetSerial, log.ServerGuid, log.CompanyId, log.BranchId, log.UploadedLocalDateTime, log.UpdatedBy, log.Action));
            Assert.Equal(24, log.Id.Length);
        }
    }
}
