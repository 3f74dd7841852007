/*
 * Exercises the washroom domain objects against live asset data and the control-panel database,
 * each test building its own fixtures so no state is shared between tests. Washroom() seeds a
 * company, branch, washroom group, area, an FC05 metric definition and the area's threshold of 30,
 * then creates the area's asset tagged with its AreaId. Asset() creates an asset and then writes
 * its attributes, because the attributes are keyed by the id the first call returns. Tests then
 * build objects through AreaFactory, WashroomSite, WashroomArea, WashroomTask and TbEntity and
 * check them against what was written to the assets, the database or the message topic.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.DomainObject;
using FensaTix.DomainObject.Factory;
using FensaTix.FFCEnum;
using FensaTix.Repository;
using FensaTix.Tests.Repository;
using FensaTix.Utility;
using FensaTix.Utility.ViewModel;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;
using TbEntity = FensaTix.DomainObject.TbEntity;

namespace FensaTix.Tests.DomainObject
{
    /// <summary>
    /// Areas, washrooms and TbEntity against the ThingsBoard and Pulsar stand-ins (stubs/ServiceStandIns), with the sites
    /// on RetailCamControlPanel (MariaDB). Each test makes its own branch, areas and assets.
    /// </summary>
    public class WashroomTests
    {
        /// <summary>
        /// xUnit makes a new class instance for each test, so every test gets its own suffix and
        /// its user, company and branch names never meet rows left by other tests or earlier runs.
        /// </summary>
        readonly string _tag = Guid.NewGuid().ToString("N");

        /// <summary>
        /// The constructor runs before each test body, so the configuration is loaded before any
        /// repository or context is created.
        /// </summary>
        public WashroomTests() => TestEnvironment.UseShippedConfig();

        /// <summary>A ThingsBoard asset with these server attributes.</summary>
        TbAsset Asset(string type, object attributes)
        {
            // The GUID suffix keeps asset names distinct across calls with the same type, which
            // matters because tests later look assets up by name.
            var asset = new ThingsboardRepository().CreateAsset(type, type + "-" + Guid.NewGuid().ToString("N"));
            new ThingsboardRepository().CreateOrUpdateAttributes("ASSET", asset.id.id, attributes);
            return asset;
        }

        /// <summary>
        /// A branch on Singapore time whose washroom group holds one area with an FC05 threshold of 30 (threshold index 2),
        /// and that area's ThingsBoard asset.
        /// </summary>
        (Ffbranches Branch, Ffareas Group, Ffareas Area, TbAsset Asset) Washroom()
        {
            // The context is disposed on return, but the returned entities keep the Ids it
            // generated, and callers use only those Ids and names.
            using (var db = new RetailCamControlPanelContext())
            {
                db.Database.EnsureCreated();
                var user = new Users { UserName = "washroom-" + _tag };
                var company = new Companies { CompanyName = "Washroom " + _tag, User = user };
                var branch = new Ffbranches { BranchCode = "W-" + _tag, BranchName = "Washroom site", Timezone = "Asia/Singapore", User = user, Company = company };
                var group = new Ffareas { Name = "Washrooms", Branch = branch };
                var area = new Ffareas { Name = "Level 1", Branch = branch };
                db.AddRange(group, area, new MetricDefinitions { MetricCode = "FC05", ThresholdCount = 2, Company = company });
                // This first save assigns the group, area and metric Ids that the grouping and
                // threshold rows below refer to, so it must come before them.
                db.SaveChanges();
                // Single is enough because the company is new to this test and owns only this one
                // metric definition.
                var metric = db.MetricDefinitions.Single(m => m.CompanyId == company.Id);
                // Parent is the group and child the area; WashroomSite later finds the area
                // through this link.
                db.AreaGroupingConfigurations.Add(new AreaGroupingConfigurations { Id = Guid.NewGuid(), ParentAreaId = group.Id, ChildAreaId = area.Id });
                // The threshold is tied to the area by Type 1 and the area Id as text, and its
                // value 30 is read back in
                // WashroomSite_ListsItsWashroomAreasWithProgressThresholdAndActiveTasks.
                db.MetricThresholdConfigurations.Add(new MetricThresholdConfigurations { Type = 1, TypeId = area.Id.ToString(), ThresholdValue = 30, MetricDefinitionId = metric.Id });
                db.SaveChanges();
                // A view in production; EnsureCreated makes it a table here.
                db.Database.ExecuteSql($"INSERT INTO AreaGroupView (AreaGroupName, BranchId, AreaId, CompanyId, SystemCreatedAreaGroup, AreaGroupTypeName) VALUES ({group.Name}, {branch.Id}, {group.Id}, {company.Id}, {false}, {"Washroom"})");
                // The asset's only attribute is AreaId, which is how the area finds its asset in
                // AreaGetTbEntity_FindsTheAreaAssetByItsAreaIdAttribute.
                return (branch, group, area, Asset("Area", new { AreaId = area.Id }));
            }
        }

        [Fact]
        public void AreaGetTbEntity_FindsTheAreaAssetByItsAreaIdAttribute()
        {
            var washroom = Washroom();
            // A second Area asset with the negated Id checks that the lookup matches the exact
            // AreaId value, not just any Area asset.
            Asset("Area", new { AreaId = -washroom.Area.Id });

            Assert.Equal(washroom.Asset.id.id, AreaFactory.CreateInstance(washroom.Area.Id).GetTbEntity().Id);
            // No asset carries the group's Id, so its lookup is expected to give null rather than
            // throw.
            Assert.Null(AreaFactory.CreateInstance(washroom.Group.Id).GetTbEntity());
        }

        [Fact]
        public void WashroomSite_ListsItsWashroomAreasWithProgressThresholdAndActiveTasks()
        {
            var washroom = Washroom();
            var tb = new ThingsboardRepository();
            // Task 11 is active and task 12 is not; both hang off the area asset by a Contains
            // relation.
            foreach (var task in new[] { new { TaskId = 11, IsActive = true }, new { TaskId = 12, IsActive = false } })
                tb.SaveRelation(washroom.Asset.id.id, "ASSET", Asset("Task", new { task.TaskId, MetricCode = "FC05", task.IsActive, IsCompleted = false }).id.id, "ASSET", "Contains");

            // Single at both levels holds because the branch has one washroom group with one area
            // in it.
            var area = WashroomSite.Create(washroom.Branch).AreaGroupList.Single().AreaList.Single();
            Assert.Equal(washroom.Area.Id, area.Id);
            Assert.Equal(30, area.GetMetricThresholdByMetricCode("FC05").ThresholdValue);
            Assert.Equal(AreaProgressStatus.NotStarted, area.ProgressStatus);
            // AreaProgressStatus names only NotStarted; a stored number is read back as it is.
            area.UpdateProgressStatus((AreaProgressStatus)1);
            // The status is read from cached attributes, so they must be refreshed before the
            // update shows.
            area.TbEntity.RefreshAttributes();
            Assert.Equal((AreaProgressStatus)1, area.ProgressStatus);
            // Only task 11 comes back: the inactive task 12 is left out of the list.
            Assert.Equal(11, area.GetTaskList().Single().Id);
        }

        [Fact]
        public void WashroomTaskReset_DeletesTheTaskAsset()
        {
            var asset = Asset("Task", new { TaskId = 13, MetricCode = "FC05", IsActive = true });
            var task = WashroomTask.Create(asset.id.id, "ASSET");
            // The TaskId written as 13 reads back as a long.
            Assert.Equal((13L, true), (task.Id, task.IsActive));

            task.Reset();
            // Looking the asset up by name after Reset gives NotFound, so the asset itself is
            // gone, not just its attributes.
            Assert.Equal(HttpStatusCode.NotFound, ThingsboardUtility.APIController.GetAssetByName(asset.name).StatusCode);
        }

        [Fact]
        public void WashroomMetricThreshold_ReadsTheLatestFC05ValueAndItsTime()
        {
            var washroom = Washroom();
            var at = new DateTime(2024, 5, 6, 10, 0, 0, DateTimeKind.Utc);
            // Two readings a minute apart, 3 then 8; only the later one should be reported.
            ThingsboardRepositoryTests.WriteTelemetry(washroom.Asset.id.id, new { ts = new DateTimeOffset(at).AddMinutes(-1).ToUnixTimeMilliseconds(), values = new { FC05 = 3 } });
            ThingsboardRepositoryTests.WriteTelemetry(washroom.Asset.id.id, new { ts = new DateTimeOffset(at).ToUnixTimeMilliseconds(), values = new { FC05 = 8 } });

            var threshold = WashroomArea.Create(washroom.Area).GetMetricThresholdByMetricCode("FC05");
            // DateTime equality compares ticks and ignores Kind, so this holds whatever Kind the
            // threshold's time carries.
            Assert.Equal((8d, at), (threshold.CurrentValue, threshold.LastUpdatedDateTime));
        }

        [Fact]
        public async Task ResetMetricCurrentValue_PublishesAnFC05ResetAtTheSiteLocalTime()
        {
            var washroom = Washroom();
            var area = WashroomArea.Create(washroom.Area);
            // The metric code is passed in lower case on purpose; the published DeviceCode keeps
            // it lower case while EventType is upper case.
            area.ResetMetricCurrentValue("fc05");

            // Read back through the broker's admin route, on the HTTP address Config.json's PulsarServerAddress gives.
            var pulsar = JsonConvert.DeserializeObject<PulsarServerAddress>(TORTELIOUtility.GetRetailCamModulesConfig(nameof(PulsarServerAddress)).ToString());
            // initialPosition=latest with messagePosition=1 reads the newest message on the topic,
            // so this sees the reset as long as nothing else publishes in between.
            var sent = JObject.Parse(await new HttpClient().GetStringAsync($"http://{pulsar.Host}:{pulsar.Port}/admin/v2/persistent/public/default/ffc-liveoccupancydata/examinemessage?initialPosition=latest&messagePosition=1"));
            Assert.Equal(($"data-area-{washroom.Area.Id}-fc05", "FC05_RESET"), ((string)sent["DeviceCode"], (string)sent["EventType"]));
            // Singapore keeps UTC+8 all year: the local TimeStamp is the UTC QueryID plus 8 hours.
            DateTime Read(string key) => DateTime.ParseExact((string)sent[key], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            // Both fields are plain "yyyy-MM-dd HH:mm:ss" text with no offset, so they compare as
            // clock times only.
            Assert.Equal(Read("QueryID").AddHours(8), Read("TimeStamp"));

            // Assert.Throws wants the exact Exception type, so a derived exception type would fail
            // this check.
            Assert.Equal("Metric code not supported", Assert.Throws<Exception>(() => area.ResetMetricCurrentValue("FC06")).Message);
        }

        [Fact]
        public void TbEntity_ReadsAttributesAndTimeseriesAndSeesNewAttributesOnlyAfterRefresh()
        {
            var asset = Asset("Task", new { TaskId = 21, MetricCode = "FC05" });
            ThingsboardRepositoryTests.WriteTelemetry(asset.id.id, new { ts = 1714989600000, values = new { FC05 = 4 } });

            var entity = TbEntity.Create(asset.id.id, "ASSET");
            // GetAttributeValue converts to the asked type: TaskId as long, MetricCode as string.
            Assert.Equal((21L, "FC05"), (entity.GetAttributeValue<long>("TaskId"), entity.GetAttributeValue<string>("MetricCode")));
            Assert.Equal((4, new DateTime(2024, 5, 6, 10, 0, 0)), (entity.GetTimeseriesValue<int>("FC05"), entity.GetTimeseriesTimestamp("FC05")));

            new ThingsboardRepository().CreateOrUpdateAttributes("ASSET", asset.id.id, new { IsActive = true });
            // The entity caches attributes when created, so the newly written IsActive reads false
            // until RefreshAttributes.
            Assert.False(entity.GetAttributeValue<bool>("IsActive"));
            entity.RefreshAttributes();
            Assert.True(entity.GetAttributeValue<bool>("IsActive"));
        }
    }
}
