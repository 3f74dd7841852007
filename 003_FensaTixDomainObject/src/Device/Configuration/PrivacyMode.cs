/*
 * Stores and reads the live-view privacy value on the camera row whose company serial matches the
 * device. SaveConfigurationValue parses the value, keeps it in liveviewPrivacy and upserts it onto
 * the camera. GetConfigurationValue reads it back from the camera and refreshes the same field,
 * which answers the read when no camera row is found.
 */
using System;
using System.Collections.Generic;
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.FFCEnum;
using FensaTix.Repository;
using Microsoft.EntityFrameworkCore.Internal;
using Newtonsoft.Json;

namespace FensaTix.DomainObject.Device.Configuration
{
    public class PrivacyMode : DeviceConfiguration
    {
        #region 
        public PrivacyMode(FensaTix.DomainObject.Device.Device device, string configKey) : base(device, configKey)
        {
        }
        #endregion
        private int liveviewPrivacy;
        /// <summary>
        /// Shape of one element of the JSON array that SaveConfigurationValue parses.
        /// </summary>
        private class Params
        {
            public int LiveviewPrivacy { get; set; }
        }
        public override bool Validate()
        {
            return true;
        }

        public override void SaveConfigurationValue(string configValue)
        {
            try
            {
                // Takes only the first array element, so [{"LiveviewPrivacy":1}] yields 1, and an
                // empty array throws ArgumentOutOfRangeException from the list indexer. The field
                // is set before the camera lookup, so it changes even when no camera matches.
                liveviewPrivacy = JsonConvert.DeserializeObject<List<Params>>(configValue)[0].LiveviewPrivacy;

                var FfcameraRepository = new FfcameraRepository();
                Ffcameras camera = FfcameraRepository.GetOneByCompanySerial(Device.Serial);
                if (camera != null)
                {
                    camera.LiveviewPrivacy = liveviewPrivacy;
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
            // Also caches the read value in liveviewPrivacy; as in SaveConfigurationValue, a missing
            // camera row leaves the current value.
            if (camera == null)
            {
                return liveviewPrivacy;
            }
            return liveviewPrivacy = camera.LiveviewPrivacy;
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
