/*
 * A configuration that keeps every default of DeviceConfiguration and adds only its own
 * constructor.
 */
namespace FensaTix.DomainObject.Device.Configuration
{
    using FensaTix.FFCEnum;

    public class CollectDevicePathmapConfiguration : DeviceConfiguration
    {
        public CollectDevicePathmapConfiguration(Device device, string configKey) : base(device, configKey) { }
    }
}
