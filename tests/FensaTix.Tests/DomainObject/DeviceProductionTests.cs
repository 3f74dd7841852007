/*
 * Drives devices built by DeviceFactory through stage updates, baby-test saves, stock-in and
 * refurbishment checks. Each result is checked in up to three places: the relational repositories
 * (commission and baby-test rows), the MongoDB production and component logs, and the Odoo
 * gateway's ready-stock records. Every test makes fresh random serials, and a fresh batch where
 * one is needed, so tests sharing the same databases do not meet each other's rows. Stages are
 * always fed in ProductionLineSequence order, because UpdateProductionStage refuses a jump, and
 * stock-in needs every stage before the last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.CentralServerControl;
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.DomainObject.Component.Factory;
using FensaTix.DomainObject.Device;
using FensaTix.DomainObject.Device.Factory;
using FensaTix.DomainObject.ViewModel;
using FensaTix.DomainObject.Warehouse;
using FensaTix.FFCEnum;
using FensaTix.IxviTo;
using FensaTix.Repository;
using FensaTix.Utility;
using MongoDB.Bson;
using MongoDB.Driver;
using Newtonsoft.Json.Linq;
using Xunit;
using Action = LoggingManagers.Helper.Action;

namespace FensaTix.Tests.DomainObject
{
    /// <summary>
    /// The device production jobs as a production line calls them, on devices built by DeviceFactory with a
    /// manufacturing order. The Odoo gateway stand-in (stubs/ServiceStandIns, started by test.sh) answers from its
    /// catalogue: order WH/MO/00102 makes Mini 3Ds (product M3D-200, whose bill of materials allows a refurbished
    /// compute module), WH/MO/00101 Counter 3Ds (C3D-100, none allowed), WH/MO/00103 Mesh Hubs (MH-300).
    /// </summary>
    public class DeviceProductionTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test; EnsureCreated
        /// makes both schemas only when their databases are missing.
        /// </summary>
        public DeviceProductionTests()
        {
            TestEnvironment.UseShippedConfig();
            using (var db = new RetailCamControlPanelContext()) db.Database.EnsureCreated();
            using (var db = new CentralServerControlContext()) db.Database.EnsureCreated();
        }

        /// <summary>
        /// Eight zero-padded digits after the prefix, the length ValidateSerial expects; a draw of
        /// 4521 gives "M3B00004521".
        /// </summary>
        internal static string NewSerial(string prefix) => prefix + Random.Shared.Next(100000000).ToString("D8");

        /// <summary>
        /// An empty or null order is allowed and picks the default line; productCode stays null
        /// unless a test needs the bill-of-materials product.
        /// </summary>
        internal static Device NewDevice(string serial, string order, string productCode = null) =>
            DeviceFactory.CreateInstance(new DeviceVM { Type = (int)DeviceType.Device, Serial = serial, ManufacturingOrderNumber = order, ManufacturingCode = productCode, UserId = 5 });

        /// <summary>A new purchase batch ("PO" and five digits not stored yet); its Id as the components take it.</summary>
        internal static string NewBatchId()
        {
            // Draws names until one is not stored yet; for example, a draw of 42 gives "PO00042".
            var batches = new ComponentBatchRepository();
            string name;
            do name = "PO" + Random.Shared.Next(100000).ToString("D5");
            while (batches.GetOne(name) != null);
            new FensaTix.DomainObject.Component.ComponentBatch(name).Create();
            // The Id is read back from the repository after Create, in the string form a
            // ComponentVM takes.
            return batches.GetOne(name).Id.ToString();
        }

        /// <summary>
        /// Loads the whole collection and filters in memory; a document without CompanySerial reads
        /// as "" and never matches. The actions keep the order in which Find returns them.
        /// </summary>
        static List<Action> ProductionLog(string serial) =>
            MongoDBUtility.GetDatabase("dbo").GetCollection<BsonDocument>("deviceproductionlog")
                .Find(_ => true).ToList().Where(d => d.GetValue("CompanySerial", "") == serial).Select(x => (Action)x["Action"].AsInt32).ToList();

        [Fact]
        public void DeviceWithAnOrder_TakesTheProductLineOfTheOrdersVariantsAndChecksTheSerialAgainstTheFirst()
        {
            // Order WH/MO/00102 makes Mini 3Ds, so the device takes the Mini 3D line rather than
            // the default one.
            var device = NewDevice(NewSerial("M3B"), "WH/MO/00102");

            Assert.Equal(new Mini3D().ProductionLineSequence, device.ProductionLineSequence);
            // Both variants of the order come back with product type 2, and M3B, the first prefix,
            // is the one the serial must carry.
            Assert.Equal(new[] { (201L, "M3B", 2), (202L, "M3W", 2) }, device.GetVariantPrefixList().Select(v => (v.Id, v.Prefix, v.ProductType)));
            // Passes without throwing, since NewSerial gave M3B and eight digits.
            device.ValidateSerial();
            Assert.Equal("Invalid serial. The serial format is M3B followed by 8 digits.",
                Assert.Throws<InvalidSerialNumberFormatException>(() => NewDevice(NewSerial("C3D"), "WH/MO/00102").ValidateSerial()).Message);
            // An empty order number is no order: the Counter 3D line (product type 1).
            Assert.Equal(new Counter3D().ProductionLineSequence, NewDevice(NewSerial("C3D"), "").ProductionLineSequence);
        }

        [Fact]
        public void ProductionLine_MovesOneStageAtATimeAndRevertsToTheFirst()
        {
            string serial = NewSerial("M3B");
            var device = NewDevice(serial, "WH/MO/00102");
            var line = device.ProductionLineSequence;

            // The second stage is refused while no stage is stored yet.
            Assert.Throws<SkipProductionStageException>(() => device.UpdateProductionStage((long)line[1]));
            device.UpdateProductionStage((long)line[0]);
            device.UpdateProductionStage((long)line[1]);
            device.UpdateProductionStage((long)line[2]);
            // A jump from the third stage to the fifth is refused, and the stored stage stays at
            // the third.
            Assert.Throws<SkipProductionStageException>(() => device.UpdateProductionStage((long)line[4]));
            Assert.Equal((long)line[2], device.GetProductionStage());

            // A stored stage outside the Mini 3D line (IdTest belongs to the Counter 3D's) only allows a revert.
            var commissions = new FfcommissionRepository();
            // Writes the stage straight into the commission row, bypassing UpdateProductionStage,
            // so nothing is logged for it.
            var stored = commissions.GetOneByDeviceSerial(serial);
            stored.ProductionStage = (long)Action.IdTest;
            commissions.Upsert(stored);
            // A fresh device object with no order reads the stored stage; even the first stage is
            // refused from there.
            Assert.Throws<InvalidProductionStageException>(() => NewDevice(serial, null).UpdateProductionStage((long)line[0]));
            // With the revert flag the passed stage is ignored: the stored stage goes back to the
            // first of the line.
            NewDevice(serial, null).UpdateProductionStage((long)line[3], true);

            Assert.Equal((long)line[0], new FfcommissionRepository().GetOneByDeviceSerial(serial).ProductionStage);
            // The order name from the first device survives later updates made through devices
            // with a null order.
            Assert.Equal("WH/MO/00102", new FfcommissionRepository().GetOneByDeviceSerial(serial).ManufacturingOrderName);
            // Only accepted updates are logged, the revert included; refused ones and the direct
            // write leave no entry.
            Assert.Equal(new[] { line[0], line[1], line[2], line[0] }, ProductionLog(serial));
        }

        [Fact]
        public void SaveBabyTestDetail_StoresTheDetailAndRecordsTheSerialOnceInTheGateway()
        {
            string serial = NewSerial("MH");
            // "KL" is the warehouse sent to the gateway along with the baby-test result.
            NewDevice(serial, "WH/MO/00103").SaveBabyTestDetail(new DeviceBabyTestResult { Grade = "A", Detail = new BabyTestDetail { RebootCount = 2 } }, "KL");

            var detail = new DeviceBabyTestDetailRepository().GetOne(serial);
            // Detail is stored as JSON text, so RebootCount is read back by parsing it.
            Assert.Equal(("A", 2), (detail.Grade, (int)JObject.Parse(detail.Detail)["RebootCount"]));
            // With false the query also returns serials not yet marked ready stock, so the
            // baby-test record shows up here.
            var record = (JObject)Assert.Single(OdooUtility.CheckDeviceReadyStock(new List<string> { serial }, false));
            Assert.Equal((true, true, "KL"), ((bool)record["IsBBTestLog"], (bool)record["BBTestSuccess"], (string)record["Warehouse"]));
        }

        [Fact]
        public void DeviceStockIn_MarksTheGatewaySerialReadyStockAndStoresTheStockInStage()
        {
            string serial = NewSerial("MH");
            var device = NewDevice(serial, "WH/MO/00103");
            device.SaveBabyTestDetail(new DeviceBabyTestResult { Grade = "A" }, "KL");
            var line = device.ProductionLineSequence;
            // Only the first stage is stored before the premature stock-in below.
            device.UpdateProductionStage((long)line[0]);
            // Stock-in straight after the first stage is refused before the gateway is told.
            Assert.Throws<SkipProductionStageException>(() => device.DeviceStockIn());
            Assert.Empty(OdooUtility.CheckDeviceReadyStock(new List<string> { serial }, true));
            // Skip 1 and Take Count-2 feed every stage but the first and last; on a five-stage
            // line these are stages 1, 2 and 3, and the last is left to DeviceStockIn.
            foreach (var stage in line.Skip(1).Take(line.Count - 2)) device.UpdateProductionStage((long)stage);

            // Stock-in succeeds only after every earlier stage and a baby-test record in the
            // gateway.
            Assert.Equal(200, device.DeviceStockIn().Status);

            // The stored stage becomes StockIn, and the log ends with the stage entry followed by
            // the stock-in entry.
            Assert.Equal((long)Action.StockIn, device.GetProductionStage());
            Assert.Equal(serial, (string)((JObject)Assert.Single(OdooUtility.CheckDeviceReadyStock(new List<string> { serial }, true)))["Serial"]);
            Assert.Equal(new[] { Action.ProductionStageStockIn, Action.StockIn }, ProductionLog(serial).TakeLast(2));
            // The gateway has no record of a serial that never sent it an event.
            var unknown = NewDevice(NewSerial("MH"), "WH/MO/00103");
            // This device never had SaveBabyTestDetail called, so all stages pass but the gateway
            // lookup fails.
            foreach (var stage in line.Take(line.Count - 1)) unknown.UpdateProductionStage((long)stage);
            Assert.Throws<NotFoundException>(() => unknown.DeviceStockIn());
        }

        [Fact]
        public void CheckIsRefurbishment_AllowsAConsumedRefurbishedPartOnlyWhereTheBillOfMaterialsHasARefurbishmentLine()
        {
            // One batch serves both devices' refurbished parts.
            string batchId = NewBatchId();
            Device DeviceWithARefurbishedPart(string prefix, string order, string productCode)
            {
                var device = NewDevice(NewSerial(prefix), order, productCode);
                // Puts the device on its first stage before a part is fitted.
                device.UpdateProductionStage((long)device.ProductionLineSequence[0]);
                // A compute module refurbished under a new serial, then fitted into the device.
                string part = NewSerial("CN");
                // The part is created under NewComponentSerial with variant 73, a grade A test
                // result, warehouse 1 and Odoo user 9.
                var vm = new ComponentVM { ComponentType = (int)ComponentType.ComputeModule, NewComponentSerial = part, ComponentVariant = "CM4 4GB", ComponentVariantId = 73,
                    ComponentBatchId = batchId, Warehouse = 1, OdooUserId = 9, ClientMachineTimeZone = "UTC", TestResult = new JObject { ["Grade"] = "A" } };
                ComponentFactory.CreateInstance(vm).ComponentRefurbishment();
                // Refurbishment writes exactly one activity log entry for the new serial.
                Assert.Single(MongoDBUtility.GetDatabase("dbo").GetCollection<BsonDocument>("componentactivitylog").Find(_ => true).ToList(), d => d.GetValue("ComponentSerial", "") == part);
                // The same view model is reused for Consume, now naming the refurbished part by
                // ComponentSerial and fitting it into this device.
                vm.ComponentSerial = part;
                vm.DeviceSerial = device.Serial;
                ComponentFactory.CreateInstance(vm).Consume();
                return device;
            }

            // M3D-200's bill of materials has a refurbishment line, so no exception is thrown.
            DeviceWithARefurbishedPart("M3B", "WH/MO/00102", "M3D-200").CheckIsRefurbishment();
            // C3D-100 has none, and the check throws a plain Exception, not a domain exception
            // type.
            Assert.Equal("Refurbished components are not allowed in new devices!",
                Assert.Throws<Exception>(() => DeviceWithARefurbishedPart("C3D", "WH/MO/00101", "C3D-100").CheckIsRefurbishment()).Message);
        }

        [Fact]
        public void ManufacturingOrderDetails_ComeFromTheGatewayWithTheLocalProgression()
        {
            // The count is read first because other tests also add devices to WH/MO/00103.
            long before = new ManufacturingOrder("WH/MO/00103").GetDetails().Progression;
            var device = NewDevice(NewSerial("MH"), "WH/MO/00103");
            // One stage update on a new device raises the order's progression by exactly one.
            device.UpdateProductionStage((long)device.ProductionLineSequence[0]);

            var details = new ManufacturingOrder("WH/MO/00103").GetDetails();
            Assert.Equal(("MH-300", 10.0, before + 1), (details.ManufacturingCode, details.QtyToProduce, details.Progression));
            Assert.Equal(new[] { ("Base Board", 1.0), ("PoE Module Board", 2.0) }, details.BomList.Select(b => (b.ProductName, b.Quantity)));
            // An order the gateway does not know gives NotFoundException.
            Assert.Throws<NotFoundException>(() => new ManufacturingOrder("WH/MO/99999").GetDetails());
        }
    }
}
