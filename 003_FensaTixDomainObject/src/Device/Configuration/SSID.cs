/*
 * Stores and reads whether the camera's SSID is visible, on the camera row whose company serial
 * matches the device. The config value carries the flag as an integer, but the camera row holds a
 * boolean. SaveConfigurationValue converts 1 to true and GetConfigurationValue converts back, and
 * both keep the integer in isSSIDVisible.
 */
using System;
using System.Collections.Generic;
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.FFCEnum;
using FensaTix.Repository;
using Newtonsoft.Json;

namespace FensaTix.DomainObject.Device.Configuration
{
    public class SSID : DeviceConfiguration
    {
        #region
        public SSID(FensaTix.DomainObject.Device.Device device, string configKey) : base(device, configKey)
        {
        }
        #endregion
        private int isSSIDVisible;

        private class Params
        {
            public int IsSSIDVisible { get; set; }
        }

        public override bool Validate()
        {
            return true;
        }

        public override void SaveConfigurationValue(string configValue)
        {
            try
            {
                // Reads only the first array element, so [{"IsSSIDVisible":1}] gives 1; an empty
                // array throws ArgumentOutOfRangeException.
                isSSIDVisible = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Params>>(configValue)[0].IsSSIDVisible;

                var FfcameraRepository = new FfcameraRepository();
                Ffcameras camera = FfcameraRepository.GetOneByCompanySerial(Device.Serial);
                // When no camera matches, the database is left unchanged, though isSSIDVisible
                // already holds the parsed value.
                if (camera != null)
                {
                    // Only 1 means visible; 0, 2 or any other number stores false.
                    camera.IsSsidvisible = (isSSIDVisible == 1) ? true : false;
                    FfcameraRepository.Upsert(camera);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public override object GetConfigurationValue()
        {
            var FfcameraRepository = new FfcameraRepository();
            Ffcameras camera = FfcameraRepository.GetOneByCompanySerial(Device.Serial);
            // Maps back to 1 or 0, so a saved 2 reads back as 0; reads as 0 if no camera row matches.
            return isSSIDVisible = (camera != null && camera.IsSsidvisible) ? 1 : 0;
        }

        public override string CreateMessage(DeviceConfigurationJobStatus status)
        {
            return "";
        }

        public override void OnConfigurationAppliedSuccess()
        {
            throw new NotImplementedException();
        }

        public override void OnConfigurationAppliedFail()
        {
            throw new NotImplementedException();
        }
    }
}
