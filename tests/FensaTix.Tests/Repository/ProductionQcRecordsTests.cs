/*
 * Checks the production and QC repositories on the CentralServerControl context, whose schema the
 * constructor ensures before each test. Each test keeps its rows apart with a fresh Guid tag or
 * serial. It then drives upserts keyed on a business field, such as component serial, ComponentId,
 * device serial, or a company and server pair, and confirms that the stored row keeps its first Id
 * while its values are replaced. Most reads go through new repository instances.
 */
using System;
using System.Linq;
using FensaTix.Database.CentralServerControl;
using FensaTix.Repository;
using FensaTix.Repository.Workspace;
using Xunit;

namespace FensaTix.Tests.Repository
{
    /// <summary>
    /// Production and QC records (component batches and lists, consumption, flashing,
    /// device test details with depth map points, hotfixes, project health) through the
    /// repositories over CentralServerControl pointed at MariaDB.
    /// </summary>
    public class ProductionQcRecordsTests
    {
        /// <summary>
        /// xUnit runs this before every test, so the configuration is applied before the context is
        /// built and the schema exists before any repository touches it.
        /// </summary>
        public ProductionQcRecordsTests()
        {
            TestEnvironment.UseShippedConfig();
            using var db = new CentralServerControlContext();
            db.Database.EnsureCreated();
        }

        [Fact]
        public void Components_BatchListUpsertBySerialConsumptionAndFlashing()
        {
            var tag = Guid.NewGuid().ToString("N");
            // The batch gets an explicit Guid Id and a BatchId built from the tag; GetOne finds it
            // by that BatchId string to obtain the Id the components point to.
            new ComponentBatchRepository().Insert(new ComponentBatch { Id = Guid.NewGuid(), BatchId = "B-" + tag });
            var batch = new ComponentBatchRepository().GetOne("B-" + tag);

            // Components are upserted by serial: the third call rewrites the first row and keeps its Id.
            var list = new ComponentListRepository();
            // first is kept so that its Id can be compared with what the serial lookup returns
            // after the rewrite.
            var first = new ComponentList { Id = Guid.NewGuid(), ComponentSerial = "C1-" + tag, ComponentBatchId = batch.Id, ComponentType = 3, TestGrade = "A" };
            list.Upsert(first);
            list.Upsert(new ComponentList { Id = Guid.NewGuid(), ComponentSerial = "C2-" + tag, ComponentBatchId = batch.Id, ComponentType = 3, TestGrade = "A" });
            // This call has the same serial as first but a new Guid and grade B, so the stored row
            // keeps first.Id and takes grade B.
            list.Upsert(new ComponentList { Id = Guid.NewGuid(), ComponentSerial = "C1-" + tag, ComponentBatchId = batch.Id, ComponentType = 3, TestGrade = "B" });
            var stored = new ComponentListRepository().GetOneBySerial("C1-" + tag);
            Assert.Equal((first.Id, "B"), (stored.Id, stored.TestGrade));
            // GetManyByBatchId takes the batch Id as a string; the serials are sorted because the
            // order the repository returns is not part of the check.
            Assert.Equal(new[] { "C1-" + tag, "C2-" + tag },
                new ComponentListRepository().GetManyByBatchId(batch.Id.ToString()).Select(x => x.ComponentSerial).OrderBy(x => x));

            // Consumption is keyed on ComponentId: moving the component to another device rewrites the row.
            var consumption = new ComponentConsumptionDetailRepository();
            consumption.Upsert(new ComponentConsumptionDetail { Id = Guid.NewGuid(), ComponentId = first.Id, DeviceSerial = "D1-" + tag });
            // With the same ComponentId and a new device, no row remains under the D1 serial and
            // exactly one is under D2.
            consumption.Upsert(new ComponentConsumptionDetail { Id = Guid.NewGuid(), ComponentId = first.Id, DeviceSerial = "D2-" + tag });
            Assert.Empty(new ComponentConsumptionDetailRepository().GetManyByDeviceSerial("D1-" + tag));
            Assert.Single(new ComponentConsumptionDetailRepository().GetManyByDeviceSerial("D2-" + tag));

            // One flashing row per component; a repeat flash replaces the values (saved after the commit).
            var flashing = new ComponentFlashingDetailRepository();
            flashing.Upsert(new ComponentFlashingDetail { Id = Guid.NewGuid(), ComponentId = first.Id, Version = "1.0", Grade = "A" });
            // Version 1.0 is replaced by 1.1 on the single row for first.Id.
            flashing.Upsert(new ComponentFlashingDetail { Id = Guid.NewGuid(), ComponentId = first.Id, Version = "1.1", Grade = "A" });
            Assert.Equal("1.1", new ComponentFlashingDetailRepository().GetOne(first.Id).Version);

            // Only ComponentId is set on the object passed to Delete, and the null lookup below
            // confirms that this is enough to remove the row.
            consumption.Delete(new ComponentConsumptionDetail { ComponentId = first.Id });
            Assert.Null(new ComponentConsumptionDetailRepository().GetOneByComponentId(first.Id));
        }

        [Fact]
        public void DeviceTestDetails_DepthMapPointsAndHotfixesBySerial()
        {
            // A Guid in the serial keeps these device rows apart from other runs.
            var serial = "DEV-" + Guid.NewGuid().ToString("N");
            var depthMap = new DeviceDepthMapDetailRepository();
            depthMap.Upsert(new DeviceDepthMapDetail { DeviceSerial = serial, Grade = "A" });
            // Grade A and then grade C on the same serial leave one record with grade C.
            depthMap.Upsert(new DeviceDepthMapDetail { DeviceSerial = serial, Grade = "C" });
            Assert.Equal("C", new DeviceDepthMapDetailRepository().GetOne(serial).Grade);

            var points = new DepthMapPointRepository();
            // Points are plain inserts, so both rows stay; their Targets, 1.5 and 3.0, are
            // compared in sorted order.
            points.Insert(new DepthMapPoint { DeviceSerial = serial, Target = 1.5, Difference = 0.02 });
            points.Insert(new DepthMapPoint { DeviceSerial = serial, Target = 3.0, Difference = -0.04 });
            Assert.Equal(new[] { 1.5, 3.0 }, new DepthMapPointRepository().GetList(serial).Select(x => x.Target).OrderBy(x => x));
            // DeleteAllBySerial removes every point for the serial, which leaves GetList empty.
            new DepthMapPointRepository().DeleteAllBySerial(serial);
            Assert.Empty(new DepthMapPointRepository().GetList(serial));

            // Hotfixes upsert by DeviceSerial; a new row gets a fresh Guid, a repeat keeps it.
            var hotfixes = new HotFixDetailRepository();
            var fix = new HotFixDetails { DeviceSerial = serial, Result = "Pending", HotFixFile = "fix.sh", UserId = 5, CreatedUtcDateTime = new DateTime(2024, 5, 6) };
            // The test later compares fix.Id with the stored Id, so it relies on Upsert writing
            // the new Guid back onto this object.
            hotfixes.Upsert(fix);
            // A second instance with Result Done and no Id matches on DeviceSerial and keeps the
            // first row's Guid.
            new HotFixDetailRepository().Upsert(new HotFixDetails { DeviceSerial = serial, Result = "Done", HotFixFile = "fix.sh", UserId = 5, CreatedUtcDateTime = new DateTime(2024, 5, 6) });
            var stored = new HotFixDetailRepository().GetWhere(x => x.DeviceSerial == serial).Single();
            Assert.Equal((fix.Id, "Done"), (stored.Id, stored.Result));
            // DeleteRange takes the list from GetWhere; afterwards the serial lookup gives null.
            hotfixes.DeleteRange(hotfixes.GetWhere(x => x.DeviceSerial == serial));
            Assert.Null(new HotFixDetailRepository().GetOneByDeviceSerial(serial));
        }

        [Fact]
        public void ProjectHealthUpsert_KeepsStoredSummaryAndManagerWhenNewOnesAreNullOrZero()
        {
            // A fresh server Guid is paired with CompanyId 7, and these are the two values
            // GetOneById uses to find the row.
            var server = Guid.NewGuid();
            var repo = new ProjectHealthCheckDetailRepository();
            var created = repo.CreateAndReturnEntity(new ProjectHealthCheckDetail { CompanyId = 7, Serverguid = server, TechnicalAccountManager = 42, IssueSummary = "Offline", ActionPlan = "Visit", CreateDate = new DateTime(2024, 5, 6), WriteDate = new DateTime(2024, 5, 6) });
            // TechnicalAccountManager is 0 and IssueSummary is left out, so the stored 42 and
            // Offline stay while ActionPlan and WriteDate take the new values.
            new ProjectHealthCheckDetailRepository().Upsert(new ProjectHealthCheckDetail { CompanyId = 7, Serverguid = server, TechnicalAccountManager = 0, ActionPlan = "Replace", WriteDate = new DateTime(2024, 5, 8) });
            var stored = new ProjectHealthCheckDetailRepository().GetOneById(7, server);
            // The expected tuple is the Id from the create, manager 42, summary Offline, the new
            // ActionPlan Replace and the later WriteDate.
            Assert.Equal((created.Id, 42L, "Offline", "Replace", new DateTime(2024, 5, 8)),
                (stored.Id, stored.TechnicalAccountManager.Value, stored.IssueSummary, stored.ActionPlan, stored.WriteDate));
        }
    }
}
