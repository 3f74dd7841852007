/*
 * Base for per-device configuration handlers: each one holds the device and the key it was created
 * for, and subclasses override only the hooks they need. Every default here does nothing: Validate
 * passes, saving is ignored, the value is null, the message is empty and both apply hooks are
 * empty.
 */
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.FFCEnum;
using FensaTix.Repository;
using FensaTix.Utility;
using FensaTix.Utility.ViewModel;

namespace FensaTix.DomainObject.Device.Configuration
{
    public abstract class DeviceConfiguration
    {
        public Device Device { get; private set; }
        public string ConfigKey { get; private set; }

        public DeviceConfiguration(Device device, string configKey)
        {
            this.Device = device;
            this.ConfigKey = configKey;
        }

        public virtual bool Validate()
        {
            return true;
        }

        public virtual void SaveConfigurationValue(string configValue) { }

        public virtual object GetConfigurationValue()
        {
            return null;
        }

        public virtual string CreateMessage(DeviceConfigurationJobStatus status)
        {
            return "";
        }

        public virtual void OnConfigurationAppliedSuccess() { }
        public virtual void OnConfigurationAppliedFail() { }
    }
}
