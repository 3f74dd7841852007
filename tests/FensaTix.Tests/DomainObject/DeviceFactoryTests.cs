/*
 * Tests how DeviceFactory and ProductFactory choose the concrete class. A serial is resolved by
 * its prefix; for some prefixes the camera stored under that exact serial is also needed, and its
 * CounterCameraType decides the class. A DeviceVM is resolved by its Type, and an integer product
 * number by ProductFactory. A serial that can't be resolved raises NotFoundException, and a type
 * the factory doesn't build raises InvalidTypeException.
 */
using System;
using FensaTix.Database.CentralServerControl;
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.DomainObject.Device;
using FensaTix.DomainObject.Device.Factory;
using FensaTix.DomainObject.ViewModel;
using FensaTix.FFCEnum;
using FensaTix.IxviTo;
using LoggingManagers.Helper;
using Xunit;

namespace FensaTix.Tests.DomainObject
{
    /// <summary>
    /// The factories choose the device class from a serial prefix (and the stored camera type), a device
    /// type or a product number; the control panel and central server schemas come from EnsureCreated.
    /// </summary>
    public class DeviceFactoryTests
    {
        public DeviceFactoryTests()
        {
            TestEnvironment.UseShippedConfig();
            using (var db = new RetailCamControlPanelContext()) db.Database.EnsureCreated();
            using (var db = new CentralServerControlContext()) db.Database.EnsureCreated();
        }

        static string Unique() => Guid.NewGuid().ToString("N").Substring(0, 10);

        [Fact]
        public void CreateInstance_BySerial_ChoosesTheClassFromThePrefixAndTheStoredCameraType()
        {
            // Prefixes match whatever their case; the stored camera is found by its exact serial.
            string max = "15f" + Unique(), pro2 = "15F" + Unique();
            using (var db = new RetailCamControlPanelContext())
            {
                db.Ffcameras.Add(new Ffcameras { CompanySerial = max, CounterCameraType = "3DMax", Serial = "chip-" + max, Ip = "10.0.0.1" });
                db.Ffcameras.Add(new Ffcameras { CompanySerial = pro2, CounterCameraType = "3DMax2" });
                db.SaveChanges();
            }

            var maxDevice = DeviceFactory.CreateInstance(max);
            Assert.IsType<FFC3DMax>(maxDevice);
            // ChipSerial is taken from the stored camera's Serial column.
            Assert.Equal("chip-" + max, maxDevice.ChipSerial);
            Assert.IsType<FFC3DPro2>(DeviceFactory.CreateInstance(pro2));
            // These two serials have no stored row and still resolve, so for their prefixes the
            // prefix alone decides the class.
            Assert.IsType<FFCCentroid>(DeviceFactory.CreateInstance("19J" + Unique()));
            Assert.IsType<ElectronicShelfLabel>(DeviceFactory.CreateInstance("000038" + Unique()));
        }

        [Theory]
        [InlineData("ABC")]   // no known prefix
        [InlineData("15F")]   // edge prefix, but no stored camera with this serial
        public void CreateInstance_BySerial_RejectsAnUnknownSerialWithNotFound(string prefix)
        {
            // The message begins with the serial exactly as given, prefix included.
            var error = Assert.Throws<NotFoundException>(() => DeviceFactory.CreateInstance(prefix + Unique()));
            Assert.StartsWith("Device with serial " + prefix, error.Message);
        }

        [Fact]
        public void CreateInstance_ByDeviceType_BuildsThatClassWithTheDefaultProductSequence()
        {
            // Builds a view model with a fresh serial and the enum's integer value as Type.
            DeviceVM Vm(DeviceType type) => new DeviceVM { Serial = "T" + Unique(), Type = (int)type };

            Assert.IsType<EdgeDevice>(DeviceFactory.CreateInstance(Vm(DeviceType.EdgeDevice)));
            Assert.IsType<IoTDevice>(DeviceFactory.CreateInstance(Vm(DeviceType.IoTDevice)));
            Assert.IsType<FFC3DPro2>(DeviceFactory.CreateInstance(Vm(DeviceType.FFC3DPro2)));
            // Without a manufacturing order the device takes product type 1's production line.
            Assert.Equal(new Counter3D().ProductionLineSequence, DeviceFactory.CreateInstance(Vm(DeviceType.Device)).ProductionLineSequence);
            // The ESL device type is refused by this overload, even though a serial with the label
            // prefix builds an ElectronicShelfLabel above.
            Assert.Throws<InvalidTypeException>(() => DeviceFactory.CreateInstance(Vm(DeviceType.ESL)));
        }

        [Theory]
        [InlineData(Product.Counter3D, typeof(Counter3D))]
        [InlineData(Product.MeshHub, typeof(MeshHub))]
        [InlineData(Product.ESLTransmitter, typeof(ESLTransmitter))]
        public void ProductFactory_ChoosesTheClassFromTheProductNumber(Product product, Type expected)
        {
            // The enum value cast to int is the product number passed to the factory.
            Assert.IsType(expected, ProductFactory.CreateInstance((int)product));
        }

        [Fact]
        public void ProductFactory_RejectsAnUnknownProductNumber()
        {
            // Zero matches no product, and the message includes the number that was given.
            Assert.Equal("Product Type: 0 is invalid!", Assert.Throws<InvalidTypeException>(() => ProductFactory.CreateInstance(0)).Message);
        }
    }
}
