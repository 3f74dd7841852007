/*
 * Device configuration that the factory returns for the offline SIM setting key; it is built from
 * the device and key alone, with no config value passed in.
 */
using System;
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.FFCEnum;
using FensaTix.Repository;
using FensaTix.Utility;
using Newtonsoft.Json;

namespace FensaTix.DomainObject.Device.Configuration
{
    public class OfflineSimSettingConfiguration : DeviceConfiguration
    {
        #region Constructor
        public OfflineSimSettingConfiguration(FensaTix.DomainObject.Device.Device device, string configKey) : base(device, configKey)
        {
        }
        #endregion
        /// <summary>
        /// Accepts every value without inspecting it.
        /// </summary>
        public override bool Validate()
        {
            return true;
        }

        public override void SaveConfigurationValue(string configValue)
        {
            throw new NotImplementedException();
        }

        public override void OnConfigurationAppliedSuccess()
        {
            throw new NotImplementedException();
        }

        public override void OnConfigurationAppliedFail()
        {
            throw new NotImplementedException();
        }

        public override string CreateMessage(DeviceConfigurationJobStatus status)
        {
            throw new NotImplementedException();
        }

        public override object GetConfigurationValue()
        {
            throw new NotImplementedException();
        }
    }
}
