/*
 * Drives component jobs through ComponentFactory, which builds the part class from a ComponentVM.
 * One test walks a compute module through stock-in, test and flashing results, update, consumption
 * into a device, removal, end of life and refurbishment. After each step it re-reads the stored
 * row to check the fields that step changed. Each step runs on the state the previous one left. A
 * second test saves a mini board's test result and reads back its MAC address.
 */
using FensaTix.Database.CentralServerControl;
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.DomainObject.Component.Factory;
using FensaTix.DomainObject.ViewModel;
using FensaTix.FFCEnum;
using FensaTix.IxviTo;
using FensaTix.Repository;
using Newtonsoft.Json.Linq;
using Xunit;

namespace FensaTix.Tests.DomainObject
{
    /// <summary>
    /// The component jobs through ComponentFactory, each part loading its variants from the Odoo gateway stand-in
    /// (stubs/ServiceStandIns): compute module variant 72 "CM4 2GB" takes serials "CM" and 8 digits, 3D Mini PCB
    /// board variant 41 "MPB" and 8 digits.
    /// </summary>
    public class ComponentJobsTests
    {
        /// <summary>
        /// Device data lives in RetailCamControlPanel and component rows in CentralServerControl,
        /// so both schemas are built first.
        /// </summary>
        public ComponentJobsTests()
        {
            TestEnvironment.UseShippedConfig();
            using (var db = new RetailCamControlPanelContext()) db.Database.EnsureCreated();
            using (var db = new CentralServerControlContext()) db.Database.EnsureCreated();
        }

        [Fact]
        public void ComputeModule_GoesFromStockInThroughTestsAndADeviceToEndOfLifeAndRefurbishment()
        {
            string serial = DeviceProductionTests.NewSerial("CM"), batchId = DeviceProductionTests.NewBatchId();
            var device = DeviceProductionTests.NewDevice(DeviceProductionTests.NewSerial("MH"), "WH/MO/00103");
            // Sets the device's production stage to the first entry of its ProductionLineSequence,
            // cast to long.
            device.UpdateProductionStage((long)device.ProductionLineSequence[0]);
            // Each call builds a new view model for the same serial, batch and device, differing
            // only in the optional test or flashing result.
            ComponentVM Part(JObject testResult = null, JObject flashingResult = null) => new ComponentVM
            {
                ComponentType = (int)ComponentType.ComputeModule, ComponentSerial = serial, ComponentVariant = "CM4 2GB", ComponentVariantId = 72, ComponentBatchId = batchId,
                Warehouse = 1, OdooUserId = 9, ClientMachineTimeZone = "UTC", TestResult = testResult, FlashingResult = flashingResult, DeviceSerial = device.Serial
            };
            // Re-reads the row on every call, so each assertion sees what the last job stored.
            ComponentList Stored() => new ComponentListRepository().GetOneBySerial(serial);

            ComponentFactory.CreateInstance(Part()).Create();
            // The serial is already stocked in, so a second Create throws
            // StockInComponentException.
            Assert.Throws<StockInComponentException>(() => ComponentFactory.CreateInstance(Part()).Create());
            ComponentFactory.CreateInstance(Part(new JObject { ["Grade"] = "F", ["FlashedFirmwareVersion"] = "1.2" })).SaveTestResult();
            // A grade F test result is expected to leave TestStatus 3.
            Assert.Equal(("F", 3L), (Stored().TestGrade, Stored().TestStatus));
            // FlashedFirmwareVersion from the test result goes to the compute-module detail row
            // keyed by the component's Id.
            Assert.Equal("1.2", new ComputeModuleDetailRepository().GetOne(Stored().Id).FlashedFirmwareVersion);
            ComponentFactory.CreateInstance(Part(null, new JObject { ["Image"] = "cm-2.0.img", ["Model"] = "CM4", ["Grade"] = "A" })).SaveFlashingResult();
            // The grade A flashing result replaces grade F and is expected to leave TestStatus 2.
            Assert.Equal(("A", 2L), (Stored().TestGrade, Stored().TestStatus));
            Assert.Equal("cm-2.0.img", new ComponentFlashingDetailRepository().GetOne(Stored().Id).Image);
            ComponentFactory.CreateInstance(Part(new JObject { ["Grade"] = "A", ["Tag"] = "shelf 4" })).Update();
            Assert.Equal("shelf 4", Stored().Tag);

            // DeviceSerial in the view model names the device the module is consumed into.
            ComponentFactory.CreateInstance(Part()).Consume();
            Assert.Equal(new[] { serial }, device.GetConsumedComponentSerialList());
            // Once the module is consumed, Update throws ConsumedComponentException.
            Assert.Throws<ConsumedComponentException>(() => ComponentFactory.CreateInstance(Part(new JObject { ["Grade"] = "B" })).Update());
            ComponentFactory.CreateInstance(Part()).RemoveFromDevice();
            Assert.Empty(device.GetConsumedComponentSerialList());

            ComponentFactory.CreateInstance(Part()).ComponentEndOfLife();
            // End of life sets EndOfLife and clears IsUsed.
            Assert.Equal((true, false), (Stored().EndOfLife, Stored().IsUsed));
            ComponentFactory.CreateInstance(Part()).ComponentRefurbishment();
            // Refurbishment clears EndOfLife, sets IsUsed, and leaves the module in warehouse 1 as
            // given in the view model.
            Assert.Equal((false, true, 1L), (Stored().EndOfLife, Stored().IsUsed, Stored().Warehouse));
        }

        [Fact]
        public void MiniBoard_GivesTheMacAddressOfItsSavedTestResult()
        {
            // One view model serves all three jobs below. Its TestResult carries the
            // PrimaryMacAddress that SaveTestResult stores.
            var vm = new ComponentVM
            {
                ComponentType = (int)ComponentType.TORTELIOMiniBoard, ComponentSerial = DeviceProductionTests.NewSerial("MPB"), ComponentVariant = "Mini PCB V2", ComponentVariantId = 41,
                ComponentBatchId = DeviceProductionTests.NewBatchId(), Warehouse = 1, OdooUserId = 9, ClientMachineTimeZone = "UTC",
                TestResult = new JObject { ["Grade"] = "A", ["PrimaryMacAddress"] = "AA:BB:CC:00:11:22" }
            };
            ComponentFactory.CreateInstance(vm).Create();
            ComponentFactory.CreateInstance(vm).SaveTestResult();

            // GetMacAddress returns the PrimaryMacAddress that SaveTestResult stored.
            Assert.Equal("AA:BB:CC:00:11:22", ComponentFactory.CreateInstance(vm).GetMacAddress());
        }
    }
}
