/*
 * Tests two reads that go through DorisContext: a production user's paged device list and a
 * device's health-check list. Each test first writes its own rows into device_production_list_view
 * or device_health_check_log with raw SQL. It then calls the domain method and compares the result
 * with those rows. Serials and variants carry a random ten-character key, so rows from other runs
 * can be told apart even though the tables are never emptied.
 */
using System;
using System.Linq;
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.DomainObject.Device.Factory;
using FensaTix.DomainObject.UserAccount;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json.Linq;
using Xunit;

namespace FensaTix.Tests.DomainObject
{
    /// <summary>
    /// The 003 jobs that read Cube: the Cube stand-in answers from the `doris` tables of
    /// 005_FensaTixUtility/src/Cubes.sql, where the tests store their rows.
    /// </summary>
    public class CubeReadsTests
    {
        public CubeReadsTests()
        {
            TestEnvironment.UseShippedConfig();
            // EnsureCreated does nothing when the database already exists, so rows from earlier
            // runs remain and the tests depend on their unique keys rather than on empty tables.
            using (var db = new RetailCamControlPanelContext()) db.Database.EnsureCreated();
        }

        /// <summary>
        /// Format "N" drops the hyphens, so this gives the first ten lowercase hex characters of a
        /// new GUID.
        /// </summary>
        static string Unique() => Guid.NewGuid().ToString("N").Substring(0, 10);

        [Fact]
        public void ProductionUser_GetDeviceList_CountsAndPagesTheDevicesNewestFirst()
        {
            // The list without an order filter is every row; this test's rows are the newest (after the latest stored).
            string key = Unique();
            DateTime newest;
            using (var db = new DorisContext())
            {
                // The MAX is NULL when the table is empty, so the current UTC time is used
                // instead. The column is aliased Value because SqlQueryRaw with a scalar element
                // type reads a column of that name.
                newest = db.Database.SqlQueryRaw<DateTime?>("SELECT MAX(UpdatedDateTime) AS Value FROM device_production_list_view").Single() ?? DateTime.UtcNow;
                // Drops the fraction of a second and moves three minutes past the latest row; for
                // example, 10:15:42.7 becomes 10:18:42. The inserted rows therefore sort first,
                // and the times compared below are whole seconds.
                newest = newest.AddTicks(-(newest.Ticks % TimeSpan.TicksPerSecond)).AddMinutes(3);
                // For i = 0, 1, 2 this inserts serials P0, P1 and P2 (plus the key), user ids 7 to
                // 9, stages 20 to 22, and times of newest, newest minus 1 s and newest minus 2 s.
                // ExecuteSql sends each interpolated value as a parameter.
                for (int i = 0; i < 3; i++)
                    db.Database.ExecuteSql($"INSERT INTO device_production_list_view (CompanySerial, ProductVariant, UserId, UpdatedDateTime, ProductionStage) VALUES ({"P" + i + key}, {"variant " + key}, {7 + i}, {newest.AddSeconds(-i)}, {20 + i})");
            }

            var user = new ProductionUser();
            // The arguments 2 and 1 return P1 and P2, the second and third newest rows, so the
            // newest row, P0, is skipped.
            var page = user.GetDeviceList(2, 1, null);
            using (var db = new DorisContext())
                Assert.Equal(db.Database.SqlQueryRaw<long>("SELECT COUNT(*) AS Value FROM device_production_list_view").Single(), page.Count);
            Assert.Equal(new[] { "P1" + key, "P2" + key }, page.Value.Select(d => d.Serial));
            var second = page.Value[0];
            // P1 was inserted with i = 1: user 7 + 1 = 8, stage 20 + 1 = 21, and a time one second
            // before newest.
            Assert.Equal(("variant " + key, 8L, 21L, newest.AddSeconds(-1)), (second.ProductVariant, second.UserId, second.ProductionStage, second.LastUpdatedDateTime));
            Assert.Null(second.ManufacturingOrderNumber);

            // An order that no row has: nothing counted, nothing listed.
            var none = user.GetDeviceList(10, 0, "MO-" + key);
            Assert.Equal(0, none.Count);
            Assert.Empty(none.Value);

            // An order of the Odoo gateway stand-in's catalogue: its rows only, each device built with the order's variants.
            const string order = "WH/MO/00102";
            // The order is a fixed value shared with other runs, so its rows are counted before
            // the insert and the check expects one more.
            long before = user.GetDeviceList(1, 0, order).Count;
            using (var db = new DorisContext())
                db.Database.ExecuteSql($"INSERT INTO device_production_list_view (CompanySerial, ProductVariant, ManufacturingOrder, UserId, UpdatedDateTime, ProductionStage) VALUES ({"M" + key}, {"variant " + key}, {order}, {9}, {newest.AddMinutes(1)}, {1})");
            var ordered = user.GetDeviceList(1, 0, order);
            Assert.Equal(before + 1, ordered.Count);
            Assert.Equal(("M" + key, order), (ordered.Value.Single().Serial, ordered.Value.Single().ManufacturingOrderNumber));
        }

        [Fact]
        public void Device_GetHealthCheckList_FromCube_GivesTheChipsChecksInTheRangeInTimeOrder()
        {
            // The health log rows below are keyed by the chip serial, while DeviceFactory is given
            // the company serial.
            string serial = "15f" + Unique(), chip = "chip-" + serial;
            using (var db = new RetailCamControlPanelContext())
            {
                db.Ffcameras.Add(new Ffcameras { CompanySerial = serial, CounterCameraType = "3DMax", Serial = chip });
                db.SaveChanges();
            }
            var at = new DateTime(2024, 5, 1, 10, 0, 0);
            // Inserts c, a and b at seconds 1, 3 and 5, one row at 3600 s, and one row for another
            // chip. Local time is UTC plus 28800 s, so row c has a local time of at + 28801 s.
            using (var db = new DorisContext())
                foreach (var (who, info, second) in new[] { (chip, "c", 1), (chip, "a", 3), (chip, "b", 5), (chip, "late", 3600), ("other-" + chip, "other", 2) })
                    db.Database.ExecuteSql($"INSERT INTO device_health_check_log (Serial, HealthCheckType, HealthCheckInfo, UploadedLocalDateTime, UploadedUTCDateTime, `Time`) VALUES ({who}, {"periodic"}, {info}, {at.AddSeconds(second + 28800)}, {at.AddSeconds(second)}, {at.AddSeconds(second)})");

            // The range ends at 10:59:59, which excludes the row at 11:00:00, and the other chip's
            // row has a different serial. That leaves c, a and b in time order, not in order of
            // their text. The result is turned into JSON so it is checked under the property names
            // it serializes to.
            var checks = JArray.FromObject(DeviceFactory.CreateInstance(serial).GetHealthCheckList("2024-05-01T10:00:00", "2024-05-01T10:59:59", 2));

            Assert.Equal(new[] { "c", "a", "b" }, checks.Select(c => (string)c["healthCheckInfo"]));
            Assert.Equal("periodic", (string)checks[0]["healthCheckType"]);
            Assert.Equal(at.AddSeconds(1), (DateTime)checks[0]["uploadedUTCDateTime"]);
            Assert.Equal(at.AddSeconds(28801), (DateTime)checks[0]["uploadedLocalDateTime"]);
        }
    }
}
