/*
 * Replaces the stored bandwidth schedule of one device with the entries in a JSON config value,
 * and reads that schedule back. SaveConfigurationValue turns each JSON object into a
 * DeviceBandwidths row for the device serial. It writes the new rows, then removes the rows that
 * were stored before. GetConfigurationValue returns the rows that match the same serial.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.FFCEnum;
using FensaTix.Repository;
using FensaTix.Utility;
using Newtonsoft.Json;

namespace FensaTix.DomainObject.Device.Configuration
{
    public class Bandwidth : DeviceConfiguration
    {
        public Bandwidth(Device device, string configKey) : base(device, configKey)
        {

        }

        public override bool Validate()
        {
            return true;
        }

        public override void SaveConfigurationValue(string configValue)
        {
            DeviceBandwidthRepository deviceBandwidthRepository = new DeviceBandwidthRepository();
            List<DeviceBandwidths> bandwidths = deviceBandwidthRepository.GetByDeviceSerial(Device.Serial);
            // Expects a JSON array of objects, each with DownloadBandwidthLimit,
            // UploadBandwidthLimit, StartDatetime and EndDatetime; a missing key throws
            // KeyNotFoundException from the dictionary indexer.
            var result = JsonConvert.DeserializeObject<List<Dictionary<string, dynamic>>>(configValue);
            var newDeviceBandwidthList = new List<DeviceBandwidths>();

            // Create new device-bandwidths from the config value sent.
            result.ForEach(bdo =>
            {
                // For example, an element with DownloadBandwidthLimit 10 and UploadBandwidthLimit
                // 5 gives a row with DownloadSpeed 10 and UploadSpeed 5 under this device's
                // serial.
                newDeviceBandwidthList.Add(new DeviceBandwidths
                {
                    Serial = Device.Serial,
                    DownloadSpeed = Convert.ToDouble(bdo["DownloadBandwidthLimit"]),
                    UploadSpeed = Convert.ToDouble(bdo["UploadBandwidthLimit"]),
                    StartDateTime = Convert.ToDateTime(bdo["StartDatetime"]),
                    EndDateTime = Convert.ToDateTime(bdo["EndDatetime"])
                });
            });

            if(bandwidths.IsNullOrEmpty() && bandwidths.Count == 0)
            {
                deviceBandwidthRepository.CreateRange(newDeviceBandwidthList);
            }
            else
            {
                // The old rows were read before the new ones were written, so DeleteRange removes
                // only the previous schedule and the new rows stay.
                deviceBandwidthRepository.CreateRange(newDeviceBandwidthList);
                deviceBandwidthRepository.DeleteRange(bandwidths);
            }
        }

        public override object GetConfigurationValue()
        {
            DeviceBandwidthRepository deviceBandwidthRepository = new DeviceBandwidthRepository();
            // Keeps only the bandwidth rows whose Serial equals the device serial; an empty result
            // means no schedule is stored for the device.
            return deviceBandwidthRepository.GetAll().Where(bandwidth => bandwidth.Serial == Device.Serial);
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
