/*
 * Tests what a device stores about itself and what gets bound to it. Test results are saved
 * through Device methods and read back through the matching get methods or repositories. Each save
 * also adds an entry to the MongoDB deviceproductionlog collection holding the action, the grade
 * and the device's UserId. Health checks are filtered by a time range, fitted components are
 * linked through consumption rows, and shelf labels and tags come from the factories. Every serial
 * contains a random key, so other runs' data is filtered out by serial.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.CentralServerControl;
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.DomainObject.Device;
using FensaTix.DomainObject.Device.Factory;
using FensaTix.DomainObject.Tag;
using FensaTix.DomainObject.Tag.Factory;
using FensaTix.DomainObject.ViewModel;
using FensaTix.FFCEnum;
using FensaTix.IxviTo;
using FensaTix.Repository;
using FensaTix.Utility;
using MongoDB.Bson;
using MongoDB.Driver;
using Xunit;
using Action = LoggingManagers.Helper.Action;

namespace FensaTix.Tests.DomainObject
{
    /// <summary>
    /// What a device keeps: its test records (with their production log entries in MongoDB), its health
    /// checks and fitted components, the verification device and the shelf label bound to a camera, and
    /// the tags built on a label. Devices come from the factories; every serial is the test's own.
    /// </summary>
    public class DeviceRecordsTests
    {
        public DeviceRecordsTests()
        {
            TestEnvironment.UseShippedConfig();
            using (var db = new RetailCamControlPanelContext()) db.Database.EnsureCreated();
            using (var db = new CentralServerControlContext()) db.Database.EnsureCreated();
        }

        static string Unique() => Guid.NewGuid().ToString("N").Substring(0, 10);

        /// <summary>
        /// Goes through the DeviceType.Device branch. UserId 42 is logged as UpdatedBy, and Details
        /// turns up on the Wi-Fi SSID record although the saved result carries none.
        /// </summary>
        static Device NewDevice(string serial) =>
            DeviceFactory.CreateInstance(new DeviceVM { Type = (int)DeviceType.Device, Serial = serial, ChipSerial = "chip-" + serial, UserId = 42, Details = "ssid seen" });

        [Fact]
        public void TestRecords_AreSavedAndReadBack_TheDepthMapReplacesItsPoints_AndEachIsLogged()
        {
            var serial = "T" + Unique();
            var device = NewDevice(serial);
            // Each point's Difference is a tenth of its Target, so target 3 gives 0.3.
            DeviceDepthMapTestResult DepthMap(string grade, params double[] targets) => new DeviceDepthMapTestResult
            { Grade = grade, PointList = targets.Select(t => new DeviceDepthMapPoint { Target = t, Difference = t / 10 }).ToList() };

            device.SaveCalibrationDetail(new DeviceCommonTestResult { Grade = "A" });
            device.SaveDepthMapDetail(DepthMap("B", 1, 2));
            // This second depth map replaces the first: one point, target 3, remains rather than
            // three.
            device.SaveDepthMapDetail(DepthMap("A", 3));
            device.SaveWifiSsidDetails(new DeviceCommonTestResult { Grade = "C" });

            Assert.Equal("A", device.GetCalibrationDetail().Grade);
            var depthMap = device.GetDepthMapDetail();
            Assert.Equal(("A", 3d, 0.3), (depthMap.Grade, depthMap.PointList.Single().Target, depthMap.PointList.Single().Difference));
            var ssid = new DeviceWifiSsidDetailRepository().GetByDeviceSerial(serial).Single();
            Assert.Equal(("C", "ssid seen"), (ssid.Grade, ssid.Details));

            // Reads the whole collection and filters by CompanySerial in memory. GetValue with a
            // default gives an empty string for documents that lack the field.
            var logs = MongoDBUtility.GetDatabase("dbo").GetCollection<BsonDocument>("deviceproductionlog")
                .Find(_ => true).ToList().Where(d => d.GetValue("CompanySerial", "") == serial).ToList();
            // Four saves produce four entries in save order, including both depth map saves, even
            // though only the second depth map is kept.
            Assert.Equal(new[] { (Action.NewCalibration, "A"), (Action.NewDepthMap, "B"), (Action.NewDepthMap, "A"), (Action.WifiSsidCheck, "C") },
                logs.Select(l => ((Action)l["Action"].AsInt32, l["Grade"].AsString)));
            // ToInt64 converts the stored number whether it is a 32-bit or 64-bit integer.
            Assert.All(logs, l => Assert.Equal(42L, l["UpdatedBy"].ToInt64()));
        }

        [Fact]
        public void HealthChecksWithinTheRange_AndTheComponentsFittedToTheDevice_AreListed()
        {
            var serial = "T" + Unique();
            // Unix seconds for 2024-05-06 at the given hour. DateTimeOffset built from an
            // unspecified DateTime uses the local offset.
            long At(int hour) => new DateTimeOffset(new DateTime(2024, 5, 6, hour, 0, 0)).ToUnixTimeSeconds();
            using (var db = new RetailCamControlPanelContext())
            {
                // Rows at 9, 11, 12 and 15 o'clock; the 10:00 to 14:00 range below keeps only 11
                // and 12.
                foreach (var (hour, name) in new[] { (9, "before"), (11, "first"), (12, "second"), (15, "after") })
                    db.FfcounterCameraHcs.Add(new FfcounterCameraHcs { Serial = "chip-" + serial, Name = name, Timestamp = At(hour) });
                db.SaveChanges();
            }
            // Two components, each given a ComponentList row and a consumption row that points at
            // this device's serial.
            var fitted = new[] { "PB" + Unique(), "CB" + Unique() };
            foreach (var component in fitted)
            {
                new ComponentListRepository().Upsert(new ComponentList { ComponentSerial = component, ComponentType = 1 });
                // The consumption row refers to the component by the Id the list repository
                // assigned, read back by serial.
                new ComponentConsumptionDetailRepository().Upsert(new ComponentConsumptionDetail
                { Id = Guid.NewGuid(), ComponentId = new ComponentListRepository().GetOneBySerial(component).Id, DeviceSerial = serial });
            }

            var device = NewDevice(serial);
            // This device class returns the raw health-check rows. Their order is not asserted, so
            // they are sorted by Timestamp before comparing.
            var checks = (List<FfcounterCameraHcs>)device.GetHealthCheckList("2024-05-06 10:00:00", "2024-05-06 14:00:00", 1);
            Assert.Equal(new[] { "first", "second" }, checks.OrderBy(c => c.Timestamp).Select(c => c.Name));
            // Both sides are sorted, so only which serials appear is checked.
            Assert.Equal(fitted.OrderBy(s => s), device.GetConsumedComponentSerialList().OrderBy(s => s));
        }

        [Fact]
        public void VerificationDevice_TakesTheHealthCheckRow_AndAShelfLabelBindsToTheCameraChip()
        {
            var camera = "15F" + Unique();
            // The factory copies the serial, chip serial, company id and branch id from this
            // health-check row.
            new CounterHealthCheckRepository().Upsert(new CounterHealthChecks { CompanySerial = camera, Serial = "chip-" + camera, CompanyId = 71, BranchId = 72, CounterCameraType = "3DMax" });
            var verificationDevice = VerificationDeviceFactory.CreateInstance(new CounterHealthCheckRepository().GetOneByDeviceSerial(camera));
            Assert.Equal((camera, "chip-" + camera, 71L, 72L), (verificationDevice.Serial, verificationDevice.ChipSerial, verificationDevice.CompanyId, verificationDevice.BranchId));

            var label = "000038" + Unique();
            // CounterSerial starts as "unbound" so that the bind below visibly changes it.
            new EslTagsRepository().Create(new EslTags { Id = Guid.NewGuid(), Serial = label, ChipSerial = "esl-" + label, CounterSerial = "unbound" });
            using (var db = new RetailCamControlPanelContext())
            {
                // The camera is stored so DeviceFactory can build it as the EdgeDevice the bind
                // needs.
                db.Ffcameras.Add(new Ffcameras { CompanySerial = camera, Serial = "chip-" + camera, CounterCameraType = "3DMax" });
                db.SaveChanges();
            }

            var shelfLabel = (ElectronicShelfLabel)DeviceFactory.CreateInstance(label);
            Assert.Equal(("esl-" + label, "unbound"), (shelfLabel.ChipSerial, shelfLabel.CounterSerial));
            // Binding writes the camera's chip serial, not its company serial, into the label's
            // CounterSerial.
            shelfLabel.BindToEdgeDevice((EdgeDevice)DeviceFactory.CreateInstance(camera));

            Assert.Equal("chip-" + camera, new EslTagsRepository().GetWhere(t => t.Serial == label).Single().CounterSerial);
        }

        [Fact]
        public void TagFactory_BuildsAPriceTagOnItsShelfLabel_AndARoomTag()
        {
            var label = "000038" + Unique();
            // The ESL type with a label serial gives a PriceTag whose EslObj carries that serial,
            // with no EslTags row stored for it.
            PriceTag priceTag = TagFactory.CreateInstance(new TagVM { CompanySerial = label }, (int)DeviceType.ESL);
            Assert.Equal(label, priceTag.EslObj.Serial);
            Assert.IsType<RoomTag>(TagFactory.CreateInstance(new TagVM { CompanySerial = "R" + Unique() }, (int)DeviceType.RoomPlacard));
            // Type 0 raises InvalidTypeException, and the message includes the number.
            Assert.Equal("Tag Type: 0 is invalid!", Assert.Throws<InvalidTypeException>(() => TagFactory.CreateInstance(new TagVM(), 0)).Message);
        }
    }
}
