/*
 * Wi-Fi counting configuration for a device. The constructor reads the Wificounting number from
 * the first element of the optional config value. GetConfigurationValue reports the IsWifiDisabled
 * flag of the camera row whose company serial matches the device, and remembers it in
 * isWifiDisabled. Saving a config value does nothing.
 */
using FensaTix.FFCEnum;
using FensaTix.Repository;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FensaTix.DomainObject.Device.Configuration
{
	public class WifiCountingConfiguration : DeviceConfiguration
    {
		#region
		private readonly FfcameraRepository _ffcameraRepository = new FfcameraRepository();
		#endregion
		#region
		public WifiCountingConfiguration(Device device, string configKey, string configValue) : base(device, configKey)
		{
			if (configValue != null)
			{
				// A null value skips parsing; an empty JSON array makes FirstOrDefault return
				// null, so reading Wificounting throws NullReferenceException.
				wifiCounting = JsonConvert.DeserializeObject<List<WifiCountingConfigValue>>(configValue).FirstOrDefault().Wificounting;
			}
		}
		#endregion
		private class WifiCountingConfigValue
		{
			public long Wificounting { get; set; }

			/// <summary>
			/// With no parameterless constructor, Json.NET builds the object through this one,
			/// matching the parameter name to the JSON property without regard to case.
			/// </summary>
			public WifiCountingConfigValue(long wificounting)
			{
				Wificounting = wificounting;
			}
		}

		private class Params
		{
			public bool isWifiDisabled { get; set; }
		}

		private bool isWifiDisabled;
		private long wifiCounting;


		public override bool Validate()
		{
			return true;
		}

		public override void SaveConfigurationValue(string configValue)
		{
		}
		public override object GetConfigurationValue()
		{
			var camera = _ffcameraRepository.GetOneByCompanySerial(Device.Serial);
			// Returns the current flag when no camera row matches the device serial.
			if (camera == null)
			{
				return isWifiDisabled;
			}
			return isWifiDisabled = camera.IsWifiDisabled;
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
