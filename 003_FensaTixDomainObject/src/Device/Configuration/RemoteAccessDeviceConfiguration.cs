/*
 * Tracks the remote-access state of a device through its remote-access detail row, looked up by
 * company serial. Saving and reading the config value do nothing here; the work happens in the
 * apply callbacks. On success the callback stamps the connection start time, and on failure it
 * clears that time and turns remote access off.
 */
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.FFCEnum;
using FensaTix.Repository;
using FensaTix.Repository.RetailCamControlPanel;
using FensaTix.Utility;
using System;

namespace FensaTix.DomainObject.Device.Configuration
{
    public class RemoteAccessDeviceConfiguration : DeviceConfiguration
    {
        public RemoteAccessDeviceConfiguration(Device device, string configKey) : base(device, configKey)
        {
        }

        public override bool Validate()
        {
            return true;
        }

        public override void SaveConfigurationValue(string configValue)
        {
            return;
        }

        public override void OnConfigurationAppliedSuccess()
        {
            var repo = new RCCP_RemoteAccessDetailRepository();
            // Needs an existing detail row for the device serial, since the result is used without
            // a null check.
            var ra = repo.GetOneByCompanySerial(Device.Serial);
            ra.RemoteAccessConnectionStartDateTime = DateTime.UtcNow;
            repo.Upsert(ra);
        }

        public override void OnConfigurationAppliedFail()
        {
            var repo = new RCCP_RemoteAccessDetailRepository();
            var ra = repo.GetOneByCompanySerial(Device.Serial);
            // Clearing the start time together with the enabled flag leaves the row showing no
            // remote session.
            ra.RemoteAccessConnectionStartDateTime = null;
            ra.IsRemoteAccessEnabled = false;
            repo.Upsert(ra);
        }

        public override string CreateMessage(DeviceConfigurationJobStatus status)
        {
            return "";
        }

        public override object GetConfigurationValue()
        {
            return null;
        }
    }
}
