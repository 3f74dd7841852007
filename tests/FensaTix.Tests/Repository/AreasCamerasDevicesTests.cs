/*
 * Runs the area, camera and device repositories against the control-panel database, each test
 * using a fresh GUID so its rows stay apart from other runs. The first test seeds a user, company
 * and branch straight through the context, builds an area group and a child area, groups them,
 * then works cameras, camera lines and area links, and clears the links, lines and grouping in the
 * end. The second test upserts each per-device settings table twice under one serial and checks
 * which fields the second call leaves, then updates and deletes counter allocation histories.
 * Reads mostly go through fresh repository instances, so they show stored data rather than objects
 * the writer still holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.Repository;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace FensaTix.Tests.Repository
{
    /// <summary>
    /// Areas and their groupings, cameras with their line settings and area configuration,
    /// and the per-device settings upserted by serial, on RetailCamControlPanel pointed at MariaDB.
    /// </summary>
    public class AreasCamerasDevicesTests
    {
        /// <summary>
        /// Loads the configuration before each test.
        /// </summary>
        public AreasCamerasDevicesTests() => TestEnvironment.UseShippedConfig();

        [Fact]
        public void AreaAndCameraRepositories_CreateQueryUpdateDeleteAreasGroupingsAndCameraLines()
        {
            var tag = Guid.NewGuid().ToString("N");
            // The branch is declared outside the using block so its generated Id and CompanyId can
            // be read after the context is disposed.
            var branch = new Ffbranches { BranchName = "Site " + tag, BranchCode = "B-" + tag };
            using (var db = new RetailCamControlPanelContext())
            {
                db.Database.EnsureCreated();
                var user = new Users { UserName = "u-" + tag };
                db.Users.Add(user);
                // The user is saved first because the branch takes it by UserId value, which only
                // exists after this save.
                db.SaveChanges();
                branch.Company = new Companies { CompanyName = "Areas " + tag };
                branch.UserId = user.Id;
                db.Ffbranches.Add(branch);
                // This save stores the new company along with the branch through the Company
                // navigation.
                db.SaveChanges();
            }

            var areas = new FfAreaRepository();
            // CreateAndReturnId hands back the generated Id, which the grouping below needs as its
            // parent.
            var groupId = areas.CreateAndReturnId(new Ffareas { Name = "All floors", BranchId = branch.Id, AreaType = 1 });
            var childId = areas.CreateAndReturnId(new Ffareas { Name = "Entrance", BranchId = branch.Id });
            var grouping = new AreaGroupingConfigurationsRepository();
            grouping.Create(new AreaGroupingConfigurations { Id = Guid.NewGuid(), ParentAreaId = groupId, ChildAreaId = childId });
            // The lookup goes through the grouping rows, so it returns the child area, not the
            // group itself.
            Assert.Equal("Entrance", new FfAreaRepository().GetAreasByAreaGroupId(groupId).Single().Name);
            // Areas of a company are reached through their branch.
            Assert.Equal(new[] { "All floors", "Entrance" }, new FfAreaRepository().GetAreasByCompanyId(branch.CompanyId).Select(a => a.Name).OrderBy(n => n));

            // Upsert with an existing Id rewrites that area: name and target both change.
            areas.Upsert(new Ffareas { Id = childId, Name = "Main entrance", BranchId = branch.Id, TargetVisitorCount = 500 });
            var child = new FfAreaRepository().GetOneById(childId);
            Assert.Equal(("Main entrance", 500), (child.Name, child.TargetVisitorCount));
            // An unknown Id throws rather than giving null.
            Assert.Throws<InvalidOperationException>(() => new FfAreaRepository().GetOneById(-1));
            // The bulk area update writes the areas back; it does not delete them.
            var bulk = new FfAreaRepository();
            var changed = bulk.GetOneById(childId);
            changed.TargetVisitorCount = 600;
            // The update writes the changed value; the area is still readable below.
            bulk.BulkUpdateArea(new List<Ffareas> { changed });
            Assert.Equal(600, new FfAreaRepository().GetOneById(childId).TargetVisitorCount);

            // Cameras upsert by CompanySerial: the second call rewrites the first camera.
            var cameras = new FfcameraRepository();
            cameras.Upsert(new Ffcameras { CompanySerial = "CS-" + tag, Serial = "S-" + tag, CameraName = "Door", BranchId = branch.Id });
            // Both calls use the same CompanySerial, so one camera row remains with the second
            // name.
            cameras.Upsert(new Ffcameras { CompanySerial = "CS-" + tag, Serial = "S-" + tag, CameraName = "Front door", BranchId = branch.Id });
            var camera = new FfcameraRepository().GetManyByCompanySerial("CS-" + tag).Single();
            Assert.Equal("Front door", camera.CameraName);
            // A failed save rolls its transaction back, so the same repository can save again once the input is put right.
            var retried = new Ffcameras { CompanySerial = "CS2-" + tag, BranchId = branch.Id, NewZoneId = -1 };
            Assert.Throws<DbUpdateException>(() => cameras.Create(retried));
            // With NewZoneId cleared, the same object and the same repository succeed on the next
            // Create.
            retried.NewZoneId = null;
            cameras.Create(retried);
            Assert.Single(new FfcameraRepository().GetManyByCompanySerial("CS2-" + tag));

            var lines = new CameraLineSettingsRepository();
            lines.CreateRange(new List<CameraLineSettings>
            {
                new CameraLineSettings { Name = "In", LineNumber = 1, CameraId = camera.Id },
                new CameraLineSettings { Name = "Out", LineNumber = 2, CameraId = camera.Id }
            });
            // Ordering by LineNumber makes stored[0] the In line and stored[1] the Out line.
            var stored = new CameraLineSettingsRepository().GetManyByCameraId(camera.Id).OrderBy(l => l.LineNumber).ToList();
            // Upsert by stored[1].Id renames Out to Exit and sets RoiId 7, leaving line In as it
            // was.
            lines.Upsert(new CameraLineSettings { Id = stored[1].Id, Name = "Exit", LineNumber = 2, CameraId = camera.Id, RoiId = 7 });
            Assert.Equal(new[] { "In", "Exit" }, new CameraLineSettingsRepository().GetManyByCameraId(camera.Id).OrderBy(l => l.LineNumber).Select(l => l.Name));

            var areaConfig = new AreaConfigurationSettingsRepository();
            areaConfig.CreateRange(stored.Select(l => new AreaConfigurationSettings { CameraLineId = l.Id, AreaId = childId, IsInLine = l.LineNumber == 1 }).ToList());
            var links = new AreaConfigurationSettingsRepository().GetManyByAreaId(childId);
            // Single on IsInLine also proves exactly one link is marked in-line.
            Assert.Equal(stored[0].Id, links.Single(l => l.IsInLine).CameraLineId);

            // Cleanup goes from area links to lines to the grouping; the areas, camera and branch
            // stay in place.
            areaConfig.DeleteRange(areaConfig.GetManyByAreaId(childId));
            lines.DeleteRange(lines.GetManyByCameraId(camera.Id));
            grouping.Delete(grouping.GetManyByParentAreaId(groupId).Single());
            Assert.Empty(new AreaConfigurationSettingsRepository().GetManyByAreaId(childId));
            Assert.Empty(new CameraLineSettingsRepository().GetManyByCameraId(camera.Id));
            // With the grouping gone the group has no areas left.
            Assert.Empty(new FfAreaRepository().GetAreasByAreaGroupId(groupId));
        }

        [Fact]
        public void DeviceSettings_AreUpsertedBySerialAndCounterHistoriesUpdateAndDelete()
        {
            var serial = "D-" + Guid.NewGuid().ToString("N");
            // The context here only ensures the schema and is not disposed.
            new RetailCamControlPanelContext().Database.EnsureCreated();

            var bandwidths = new DeviceBandwidthRepository();
            bandwidths.Upsert(new DeviceBandwidths { Id = Guid.NewGuid(), Serial = serial, DownloadSpeed = 10 });
            // A new Id but the same serial: the row is matched by serial, so one row remains with
            // 50 and 5.
            bandwidths.Upsert(new DeviceBandwidths { Id = Guid.NewGuid(), Serial = serial, DownloadSpeed = 50, UploadSpeed = 5 });
            var bandwidth = new DeviceBandwidthRepository().GetByDeviceSerial(serial).Single();
            Assert.Equal((50d, 5d), (bandwidth.DownloadSpeed, bandwidth.UploadSpeed));

            var configs = new DeviceConfigurationRepository();
            configs.Upsert(new DeviceConfigurations { Id = Guid.NewGuid(), Serial = serial, ConfigKey = "fps", CurrentConfigValue = "10" });
            // Same serial and ConfigKey; the stored row ends up with previous 10 and current 15.
            configs.Upsert(new DeviceConfigurations { Id = Guid.NewGuid(), Serial = serial, ConfigKey = "fps", PreviousConfigValue = "10", CurrentConfigValue = "15" });
            var config = new DeviceConfigurationRepository().GetOneByDeviceSerial(serial);
            Assert.Equal(("10", "15"), (config.PreviousConfigValue, config.CurrentConfigValue));

            // Jobs are keyed by Id, so one serial holds many.
            var jobs = new DeviceConfigurationJobRepository();
            var jobId = jobs.CreateAndReturnId(new DeviceConfigurationJobs { Id = Guid.NewGuid(), Serial = serial });
            // A new Id gives a second row, so the serial holds two jobs.
            jobs.Upsert(new DeviceConfigurationJobs { Id = Guid.NewGuid(), Serial = serial });
            Assert.Equal(2, new DeviceConfigurationJobRepository().GetByDeviceSerial(serial).Count);
            Assert.NotNull(new DeviceConfigurationJobRepository().GetById(jobId));

            var tags = new EslTagsRepository();
            tags.Upsert(new EslTags { Id = Guid.NewGuid(), Serial = serial, Price = 1.5 });
            // Matched by serial again: the price goes from 1.5 to 2.5 and ToUpdate becomes true.
            tags.Upsert(new EslTags { Id = Guid.NewGuid(), Serial = serial, Price = 2.5, ToUpdate = true });
            var tag = new EslTagsRepository().GetWhere(t => t.Serial == serial).Single();
            Assert.Equal((2.5, true), (tag.Price, tag.ToUpdate));

            var trackers = new DeviceTrackerRepository();
            trackers.Upsert(new DeviceTrackers { CompanySerial = serial, Serial = "chip-" + serial, SiteName = "Old" });
            // The second call replaces SiteName in the one tracker row for this CompanySerial.
            trackers.Upsert(new DeviceTrackers { CompanySerial = serial, Serial = "chip-" + serial, SiteName = "New" });
            Assert.Equal("New", new DeviceTrackerRepository().GetWhere(t => t.CompanySerial == serial).Single().SiteName);
            // The chip serial in Serial finds the same tracker as its CompanySerial.
            Assert.Equal(serial, new DeviceTrackerRepository().GetOneByChipSerial("chip-" + serial).CompanySerial);

            var health = new CounterHealthCheckRepository();
            health.Upsert(new CounterHealthChecks { CompanySerial = serial, Serial = "chip-" + serial, CameraName = "Door" });
            // One health check remains, holding the second camera name and IsOnline true.
            health.Upsert(new CounterHealthChecks { CompanySerial = serial, Serial = "chip-" + serial, CameraName = "Front door", IsOnline = true });
            var check = health.GetWhere(h => h.CompanySerial == serial).Single();
            Assert.Equal(("Front door", true), (check.CameraName, check.IsOnline));

            var histories = new CounterAllocationHistoriesRepository();
            // CreateAndReturnEntity gives back the stored row with its generated Id, which the
            // Update below targets.
            var history = histories.CreateAndReturnEntity(new CounterAllocationHistories { CounterCompanySerial = serial, AllocationType = 1, OccuredDateTime = DateTime.UtcNow.Date });
            // A new object carrying that Id changes AllocationType from 1 to 2.
            new CounterAllocationHistoriesRepository().Update(new CounterAllocationHistories { Id = history.Id, CounterCompanySerial = serial, AllocationType = 2, OccuredDateTime = history.OccuredDateTime });
            Assert.Equal(2, new CounterAllocationHistoriesRepository().GetWhere(h => h.CounterCompanySerial == serial).Single().AllocationType);

            new CounterAllocationHistoriesRepository().DeleteCounterAllocationHistoriesBulk(new CounterAllocationHistoriesRepository().GetWhere(h => h.CounterCompanySerial == serial));
            health.Delete(check);
            bandwidths.DeleteRange(bandwidths.GetByDeviceSerial(serial));
            jobs.DeleteRange(jobs.GetByDeviceSerial(serial));
            Assert.Empty(new CounterAllocationHistoriesRepository().GetWhere(h => h.CounterCompanySerial == serial));
            // This lookup gives null when nothing matches, unlike GetOneById on areas, which
            // throws.
            Assert.Null(new CounterHealthCheckRepository().GetOneByDeviceSerial(serial));
            Assert.Empty(new DeviceBandwidthRepository().GetByDeviceSerial(serial));
            Assert.Empty(new DeviceConfigurationJobRepository().GetByDeviceSerial(serial));
        }
    }
}
