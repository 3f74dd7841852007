/*
 * Wi-Fi module configuration for a device. The constructor reads the Wifimodule number from the
 * first element of the optional config value. GetConfigurationValue reports the
 * IsWifiModuleDisabled flag of the camera row whose company serial matches the device, and
 * remembers it in isWifiModuleDisabled. Saving a config value does nothing.
 */
using FensaTix.FFCEnum;
using FensaTix.Repository;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FensaTix.DomainObject.Device.Configuration
{
    public class WifiModuleConfiguration : DeviceConfiguration
    {

		#region
		private readonly FfcameraRepository _ffcameraRepository = new FfcameraRepository();
		#endregion
		#region
		public WifiModuleConfiguration(Device device, string configKey, string configValue) : base(device, configKey)
		{
			if (configValue != null)
			{
				// A null value skips parsing; an empty JSON array makes FirstOrDefault return
				// null, so reading Wifimodule throws NullReferenceException.
				wifiModule = JsonConvert.DeserializeObject<List<WifiModuleConfigValue>>(configValue).FirstOrDefault().Wifimodule;
			}
		}
		#endregion
		private class WifiModuleConfigValue
		{
			public long Wifimodule { get; set; }

			/// <summary>
			/// With no parameterless constructor, Json.NET builds the object through this one,
			/// matching the parameter name to the JSON property without regard to case.
			/// </summary>
			public WifiModuleConfigValue(long wifimodule)
			{
				Wifimodule = wifimodule;
			}
		}

		private class Params
		{
			public bool isWifiModuleDisabled { get; set; }
		}

		private bool isWifiModuleDisabled;
		private long wifiModule;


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
				return isWifiModuleDisabled;
			}
			return isWifiModuleDisabled = camera.IsWifiModuleDisabled;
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
