/*
 * Tests sites and areas on a branch that each test instance creates with its own user and company,
 * so areas, cameras and settings from different tests never mix. SiteFactory builds a site from a
 * branch id and AreaFactory builds an area from an area id. The tests call their methods and then
 * read the tables directly. A camera links to an area through AreaConfigurationSettings rows, one
 * per camera line. Unlinking marks those rows IsDeleted rather than removing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.DomainObject.Factory;
using FensaTix.Repository;
using FensaTix.ValueObjects;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace FensaTix.Tests.DomainObject
{
    /// <summary>
    /// A site and its areas from SiteFactory and AreaFactory, each test on a branch of its own: special
    /// opening hours, the video upload window, area groups and removing areas; devices linked to an area
    /// through their camera lines, child areas and metric thresholds.
    /// </summary>
    public class SiteAndAreaTests
    {
        readonly Ffbranches _branch;
        /// <summary>
        /// Ten hex characters that make this instance's names, codes and metric code unique.
        /// </summary>
        readonly string _tag = Guid.NewGuid().ToString("N").Substring(0, 10);

        public SiteAndAreaTests()
        {
            TestEnvironment.UseShippedConfig();
            using (var db = new RetailCamControlPanelContext())
            {
                db.Database.EnsureCreated();
                var user = new Users { UserName = "u-" + _tag };
                // One Users object is both the branch's user and the company's user, so a single
                // user row is inserted.
                _branch = new Ffbranches { BranchCode = "B-" + _tag, BranchName = "Site " + _tag, User = user, Company = new Companies { CompanyName = "Co " + _tag, User = user } };
                db.Ffbranches.Add(_branch);
                // SaveChanges fills _branch.Id and CompanyId, which the tests read afterwards.
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Creates an area on this branch and returns the id it was given.
        /// </summary>
        long NewArea(string name) => new FfAreaRepository().CreateAndReturnId(new Ffareas { Name = name, BranchId = _branch.Id });

        string NewCamera()
        {
            var serial = "15F" + Guid.NewGuid().ToString("N").Substring(0, 10);
            using (var db = new RetailCamControlPanelContext())
            {
                // A camera on this branch with no camera type; AddDevice finds it by its company
                // serial.
                db.Ffcameras.Add(new Ffcameras { CompanySerial = serial, Serial = "chip-" + serial, BranchId = _branch.Id });
                db.SaveChanges();
            }
            return serial;
        }

        [Fact]
        public void SpecialOperatingHours_SetReplaces_BulkImportMergesByDate_AndBothReadBack()
        {
            var site = SiteFactory.CreateInstance(_branch.Id);
            // Builds an entry for one date from start and end clock times on that date.
            SpecialOperatingHour Day(string date, string start, string end, bool off, string comment) =>
                SpecialOperatingHour.Create(DateTime.Parse(date), DateTime.Parse(date + " " + start), DateTime.Parse(date + " " + end), off, false, 0, comment);

            // Set returns status 200 when every entry passes its checks.
            Assert.Equal(200, site.SetSpecialOperatingHours(new List<SpecialOperatingHour> { Day("2030-12-20", "10:00", "14:00", false, "Old"), Day("2030-12-24", "10:00", "14:00", false, "Eve") }).Status);
            // This Set replaces the whole earlier list: 12-20 disappears and 12-24 now ends at
            // 15:00.
            Assert.Equal(200, site.SetSpecialOperatingHours(new List<SpecialOperatingHour> { Day("2030-12-24", "10:00", "15:00", false, "Eve"), Day("2030-12-25", "10:00", "12:00", true, "Christmas") }).Status);
            // Bulk import merges by date: 12-24 is overwritten, 12-31 is added and 12-25 is kept.
            Assert.Equal(200, site.BulkImportSpecialOperatingHours(new List<SpecialOperatingHour> { Day("2030-12-24", "09:00", "12:00", false, "Short eve"), Day("2030-12-31", "09:00", "13:00", false, "Year end") }).Status);
            // Equal start and end times with an empty comment fail both checks, and nothing is
            // stored, so 01-02 is absent from the read below.
            var refused = site.SetSpecialOperatingHours(new List<SpecialOperatingHour> { Day("2030-01-02", "10:00", "10:00", false, "") });
            // Status 400, with one "-message [date]" line per failure, each ending in a newline,
            // the comment check first.
            Assert.Equal((400, "-Please insert Comment for special operating hour [2030-01-02]\n-StartTime and EndTime cannot be the same [2030-01-02]\n"), (refused.Status, refused.Message));

            // A day off is stored as midnight to midnight; the read is cached per site, so a new one reads.
            Assert.Equal(new[] { "2030-12-24 09:00-12:00 Short eve", "2030-12-25 00:00-00:00 off Christmas", "2030-12-31 09:00-13:00 Year end" },
                SiteFactory.CreateInstance(_branch.Id).GetSpecialOperatingHours().OrderBy(h => h.Date)
                    .Select(h => h.Date.ToString("yyyy-MM-dd ") + h.StartTime.ToString("HH:mm") + "-" + h.EndTime.ToString("HH:mm") + (h.IsDayOff ? " off " : " ") + h.Comment));
        }

        [Fact]
        public void Site_StoresTheVideoUploadWindow_ListsItsAreaGroups_AndRemovesAllAreasUnlinkingTheirDevices()
        {
            var site = SiteFactory.CreateInstance(_branch.Id);
            // The start and end times are stored as the same HH:mm strings on the branch row.
            Assert.Equal(200, site.SetVideoUploadStartTime("01:30").Status);
            Assert.Equal(200, site.SetVideoUploadEndTime("05:45").Status);
            using (var db = new RetailCamControlPanelContext())
            {
                var stored = db.Ffbranches.Single(b => b.Id == _branch.Id);
                Assert.Equal(("01:30", "05:45"), (stored.VideoUploadStartTime, stored.VideoUploadEndTime));
            }

            var groupId = NewArea("Ground floor");
            var areaId = NewArea("Entrance");
            // AreaGroupView is a view in production; EnsureCreated makes it a table, so the test writes the row it would give.
            using (var db = new RetailCamControlPanelContext())
                db.Database.ExecuteSqlInterpolated($"INSERT INTO AreaGroupView (AreaGroupName, BranchId, BranchName, AreaId, CompanyId, SystemCreatedAreaGroup) VALUES ({"Ground floor"}, {_branch.Id}, {_branch.BranchName}, {groupId}, {_branch.CompanyId}, {false})");
            Assert.Equal(new[] { groupId }, site.GetAreaGroupList().Select(a => a.Id));

            // 0 is the ROI id given to the camera's two link rows.
            AreaFactory.CreateInstance(areaId).AddDevice(NewCamera(), 0);
            // Marks every area of the branch deleted, and the device link rows with them.
            site.RemoveAllAreas();
            using (var db = new RetailCamControlPanelContext())
            {
                Assert.All(db.Ffareas.Where(a => a.BranchId == _branch.Id).ToList(), a => Assert.True(a.IsDeleted));
                var links = db.AreaConfigurationSettings.Where(s => s.AreaId == areaId).ToList();
                // One camera gives two link rows, one for each camera line.
                Assert.Equal(2, links.Count);
                Assert.All(links, l => Assert.True(l.IsDeleted));
            }
        }

        [Fact]
        public void Area_LinksDevicesThroughTwoCameraLines_UnlinksAndRestoresThem_AndReadsItsSiteChildrenAndThresholds()
        {
            var areaId = NewArea("Mall");
            var childId = NewArea("Food court");
            // Makes Food court a child of Mall, which GetChildAreaList reads.
            new AreaGroupingConfigurationsRepository().Create(new AreaGroupingConfigurations { Id = Guid.NewGuid(), ParentAreaId = areaId, ChildAreaId = childId });
            using (var db = new RetailCamControlPanelContext())
            {
                // ThresholdCount 2 comes back as the metric's ThresholdIndex.
                var metric = new MetricDefinitions { MetricCode = "QUEUE-" + _tag, ThresholdCount = 2, ThresholdDefinition = "low,high", CompanyId = _branch.CompanyId };
                db.MetricThresholdConfigurations.Add(new MetricThresholdConfigurations { MetricDefinition = metric, Type = 1, TypeId = areaId.ToString(), ThresholdValue = 12.5 });
                // A threshold for the child area, which must not appear in the parent's list.
                db.MetricThresholdConfigurations.Add(new MetricThresholdConfigurations { MetricDefinition = metric, Type = 1, TypeId = childId.ToString(), ThresholdValue = 99 });
                db.SaveChanges();
            }
            string first = NewCamera(), second = NewCamera();
            var area = AreaFactory.CreateInstance(areaId);

            // Joins the area's link rows to camera lines and cameras, then writes each one as
            // "first" or "second", the line name, the ROI, in or out, and "removed" if deleted.
            // The lines are sorted so the assertions compare fixed lists.
            List<string> Links()
            {
                using (var db = new RetailCamControlPanelContext())
                    return (from s in db.AreaConfigurationSettings
                            where s.AreaId == areaId
                            join l in db.CameraLineSettings on s.CameraLineId equals l.Id
                            join c in db.Ffcameras on l.CameraId equals c.Id
                            orderby c.CompanySerial, l.LineNumber
                            select new { c.CompanySerial, l.Name, l.RoiId, s.IsInLine, s.IsDeleted }).ToList()
                        .Select(x => (x.CompanySerial == first ? "first " : "second ") + x.Name + " roi " + x.RoiId + (x.IsInLine ? " in" : " out") + (x.IsDeleted ? " removed" : "")).OrderBy(x => x).ToList();
            }

            area.AddDevice(first, 3);
            area.AddDevice(second, 3);
            area.RemoveDevice(first);
            Assert.Equal(new[] { "first Line 1 roi 3 in removed", "first Line 2 roi 3 out removed", "second Line 1 roi 3 in", "second Line 2 roi 3 out" }, Links());
            // Adding the first camera again restores its two rows instead of adding new ones, so
            // the list still has four entries.
            area.AddDevice(first, 3);
            Assert.Equal(new[] { "first Line 1 roi 3 in", "first Line 2 roi 3 out", "second Line 1 roi 3 in", "second Line 2 roi 3 out" }, Links());
            area.RemoveAllDevices();
            // Every row of both cameras ends up marked removed.
            Assert.All(Links(), l => Assert.EndsWith("removed", l));

            // The area's site is its branch, named by BranchName.
            Assert.Equal("Site " + _tag, area.GetSite().Name);
            Assert.Equal(new[] { "Food court" }, area.GetChildAreaList().Select(a => a.Name));
            // Only the area's own threshold is returned, keyed by the area id as a string.
            var threshold = area.GetMetricThresholdList().Single();
            Assert.Equal((12.5, areaId.ToString(), "QUEUE-" + _tag, 2L, "low,high"), (threshold.ThresholdValue, threshold.TypeId, threshold.Metric.MetricCode, threshold.Metric.ThresholdIndex, threshold.Metric.ThresholdDefinition));
        }
    }
}
