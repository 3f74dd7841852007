/*
 * Handles the fast reverse proxy remote access setting of a device, whose state lives in a remote
 * access record found by the device's Serial. Validation, saving, the message and the success hook
 * do nothing; only a failed apply changes stored data.
 */
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.FFCEnum;
using FensaTix.Repository;
using FensaTix.Repository.RetailCamControlPanel;
using FensaTix.Utility;
using FensaTix.Utility.ViewModel;

namespace FensaTix.DomainObject.Device.Configuration
{
    public class FastReverseProxyRemoteAccessConfiguration : DeviceConfiguration
    {
        public FastReverseProxyRemoteAccessConfiguration(Device device, string configKey) : base(device, configKey) { }
        public override bool Validate()
        {
            return true;
        }

        public override void SaveConfigurationValue(string configValue) { }

        public override void OnConfigurationAppliedSuccess() { }

        /// <summary>
        /// Rolls the stored record back to disabled: the URL and connection start time are cleared
        /// and the flag is set to false, then that same record is upserted.
        /// </summary>
        public override void OnConfigurationAppliedFail()
        {
            RCCP_RemoteAccessDetailRepository repo = new RCCP_RemoteAccessDetailRepository();
            RemoteAccessDetails remoteAccessDetails = repo.GetOneByCompanySerial(this.Device.Serial);
            remoteAccessDetails.RemoteAccessUrl = null;
            remoteAccessDetails.RemoteAccessConnectionStartDateTime = null;
            remoteAccessDetails.IsRemoteAccessEnabled = false;
            repo.Upsert(remoteAccessDetails);
        }

        public override string CreateMessage(DeviceConfigurationJobStatus status)
        {
            return "";
        }

        /// <summary>
        /// Returns the whole stored record, typed as object, rather than a single field of it.
        /// </summary>
        public override object GetConfigurationValue()
        {
            return new RCCP_RemoteAccessDetailRepository().GetOneByCompanySerial(this.Device.Serial);
        }

    }
}
