/*
 * A device that can be bound to an edge device; the base binding hook does nothing and the bound
 * edge device lookup returns null until a subclass overrides them.
 */
namespace FensaTix.DomainObject.Device
{
    using ViewModel;

    public class IoTDevice : Device
    {
        public IoTDevice(DeviceVM deviceVM) : base(deviceVM) { }

        public IoTDevice(string serial)
        {
            Serial = serial;
        }

        internal IoTDevice()
        {
        }

        public virtual void BindToEdgeDevice(EdgeDevice edgeDevice)
        {
        }

        protected virtual EdgeDevice GetBindedEdgeDevice()
        {
            return null;
        }
    }
}
