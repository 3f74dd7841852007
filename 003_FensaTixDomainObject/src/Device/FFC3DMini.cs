/*
 * An IoT device with no behaviour of its own; its string constructor stores the value as Serial.
 */
namespace FensaTix.DomainObject.Device
{
    using ViewModel;

    public class FFC3DMini : IoTDevice
    {
        public FFC3DMini(DeviceVM deviceVM) : base(deviceVM) { }

        public FFC3DMini(string chipSerial) : base(chipSerial) { }
    }
}
