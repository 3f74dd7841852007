/*
 * Exercises each analytics repository in one test, writing rows tagged with a fresh serial and
 * reading them back with GetWhere filtered on it, so other runs' rows never count. The schema is
 * created first, then device hourly counts go through bulk create, bulk update and delete; hourly
 * counting is upserted twice; site-area original, modified and patched rows, AI images with
 * annotations, and a registered face follow. Rows are read back through new repository instances,
 * so the reads come from what was stored rather than from objects still held by the writers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Database.Doris;
using Repository.Doris;
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.Repository;
using Xunit;

namespace FensaTix.Tests.Repository
{
    /// <summary>
    /// The analytics store (DorisClient, here on MariaDB): device hourly auto counts with
    /// their bulk update by key, hourly auto counting upserted on nine fields, site-area
    /// original/modified/patched data, AI images with annotations and registered faces.
    /// </summary>
    public class AnalyticsStoreTests
    {
        /// <summary>
        /// Loads the configuration before each test so repositories find their connection.
        /// </summary>
        public AnalyticsStoreTests() => TestEnvironment.UseShippedConfig();

        [Fact]
        public void DorisRepositories_CountsBulkUpdateUpsertSiteAreaDataAndFaces()
        {
            // The schema has to exist before any repository below is used.
            Database.DorisSchema.EnsureCreated();
            var serial = "SN-" + Guid.NewGuid().ToString("N");
            var hour = new DateTime(2024, 4, 1, 10, 0, 0);

            // Device hourly counts: bulk create, bulk update by (serial, hour), delete by key.
            var counts = new DeviceHourlyAutoCountDataRepository();
            counts.BulkCreateDeviceHourlyAutoCountData(new List<DeviceHourlyAutoCountData>
            {
                new DeviceHourlyAutoCountData { serial = serial, currentlocaltime = hour, heartbeatcount = 10, areaid = 1, branchid = 2, companyid = 3 },
                new DeviceHourlyAutoCountData { serial = serial, currentlocaltime = hour.AddHours(1), heartbeatcount = 20, areaid = 1, branchid = 2, companyid = 3 }
            });
            // Sorting by time makes rows[0] the first hour's row, which is deleted below.
            var rows = counts.GetWhere(x => x.serial == serial).OrderBy(x => x.currentlocaltime).ToList();
            // The counts 10 and 20 become 15 and 25, which the next read must show once the bulk
            // update matches them by key.
            rows.ForEach(x => x.heartbeatcount += 5);
            counts.BulkUpdateDeviceHourlyAutoCountData(rows);
            Assert.Equal(new long?[] { 15, 25 }, counts.GetWhere(x => x.serial == serial).OrderBy(x => x.currentlocaltime).Select(x => x.heartbeatcount));
            // Deleting the first-hour row leaves only the row an hour later.
            counts.Delete(rows[0]);
            Assert.Equal(hour.AddHours(1), counts.GetWhere(x => x.serial == serial).Single().currentlocaltime);

            // Hourly auto counting: a record equal on all nine fields updates the stored counts.
            var counting = new SiteArea1hAutoCountingDataRepository();
            // Ticks give an area id unlikely to match rows from earlier runs.
            var areaId = DateTime.UtcNow.Ticks;
            // Both records are equal on all nine fields and differ only in FC01, so the second
            // upsert hits the first row.
            SiteArea1hAutoCountingData Counting(long fc01) => new SiteArea1hAutoCountingData { AreaId = areaId, BranchId = 2, CompanyId = 3, Serial = serial, Time = hour, IsOperating = true, IsSpecialOp = false, IsWeekDay = true, OperateDate = hour.Date, FC01 = fc01 };
            counting.Upsert(Counting(7));
            counting.Upsert(Counting(9));
            // One row remains and holds 9, the later value, rather than 7.
            Assert.Equal(9, counting.GetWhere(x => x.Serial == serial).Single().FC01);

            // Site-area data: original rows in bulk, modified and patched one by one.
            new SiteArea1hOriginalDataRepository().BulkCreateSiteArea1hOriginalData(new List<SiteArea1hOriginalData>
            {
                new SiteArea1hOriginalData { JobId = serial, AreaId = 1, BranchId = 2, CompanyId = 3, Serial = serial, Time = "2024-04-01 10:00:00", IsOperating = 1, IsSpecialOp = 0, IsWeekDay = 1, OperateDate = "2024-04-01", MetricCode = "FC01", Value = 40 },
                new SiteArea1hOriginalData { JobId = serial, AreaId = 1, BranchId = 2, CompanyId = 3, Serial = serial, Time = "2024-04-01 10:00:00", IsOperating = 1, IsSpecialOp = 0, IsWeekDay = 1, OperateDate = "2024-04-01", MetricCode = "FC02", Value = 38 }
            });
            new SiteArea1hModifiedDataRepository().Create(new SiteArea1hModifiedData { JobId = serial, AreaId = 1, BranchId = 2, CompanyId = 3, Serial = serial, Time = "2024-04-01 10:00:00", IsOperating = 1, IsSpecialOp = 0, IsWeekDay = 1, OperateDate = "2024-04-01", MetricCode = "FC01", Value = 42 });
            new SiteArea1dPatchedDataRepository().Create(new SiteArea1dPatchedData { AreaId = 1, BranchId = 2, CompanyId = 3, Serial = serial, Time = "2024-04-01", IsOperating = 1, IsSpecialOp = 0, IsWeekDay = 1, OperateDate = "2024-04-01", MetricCode = "FC01", Value = 420 });
            // The two original rows hold 40 and 38, giving 78.
            Assert.Equal(78, new SiteArea1hOriginalDataRepository().GetWhere(x => x.JobId == serial).Sum(x => x.Value));
            Assert.Equal(42, new SiteArea1hModifiedDataRepository().GetWhere(x => x.JobId == serial).Single().Value);
            // The patched row is daily, so its Time holds only a date.
            Assert.Equal(420, new SiteArea1dPatchedDataRepository().GetWhere(x => x.Serial == serial).Single().Value);

            // AI images, their annotations, and a registered face upserted by ID.
            new AIImagesRepository().Create(new AIImages { ID = serial, BranchId = 2, CompanyId = 3, Serial = serial, RoiID = 1, PeopleID = 4, LocalTime = "2024-04-01 10:05:00", EpochTime = 1711965900, Image = "img.jpg", ServerGUID = "S" });
            // Both annotations point at the image through AIImageId, which is the serial used as
            // the image ID.
            new AIAnnotationsRepository().BulkCreateSiteArea1hModifiedData(new List<AIAnnotations>
            {
                new AIAnnotations { ID = "A1", AIImageId = serial, DetectionType = "Face", LastUpdateTime = "t", Label = "person", Confidence = 91, Metadata = "{}", Source = "edge" },
                new AIAnnotations { ID = "A2", AIImageId = serial, DetectionType = "Face", LastUpdateTime = "t", Label = "person", Confidence = 78, Metadata = "{}", Source = "edge" }
            });
            Assert.Equal(4, new AIImagesRepository().GetWhere(x => x.ID == serial).Single().PeopleID);
            // Ordering by ID keeps the check independent of the order rows come back in.
            Assert.Equal(new[] { "A1", "A2" }, new AIAnnotationsRepository().GetWhere(x => x.AIImageId == serial).Select(x => x.ID).OrderBy(x => x));

            var faces = new RegisteredFaceRepository();
            RegisteredFace Face(int favourite) => new RegisteredFace { ID = serial, CreatedDateTime = "2024-04-01", AIImageId = serial, FaceGuid = "F", FaceEmbedding = "0.1,0.2", IsFavourite = favourite };
            // The two faces share one ID, so the second upsert turns IsFavourite from 0 to 1 in
            // the same row.
            faces.Upsert(Face(0));
            faces.Upsert(Face(1));
            var face = faces.GetWhere(x => x.ID == serial).Single();
            Assert.Equal(1, face.IsFavourite);
            faces.Delete(face);
            // After the delete nothing is left under this ID.
            Assert.Empty(faces.GetWhere(x => x.ID == serial));
        }
    }
}
