/*
 * Maps a configuration key to the DeviceConfiguration subclass that handles it, passing the device
 * and key to each. The raw config value goes only to the Wi-Fi module and Wi-Fi counting types,
 * whose constructors parse it.
 */
using FensaTix.FFCEnum;
using FensaTix.IxviTo;


namespace FensaTix.DomainObject.Device.Configuration.Factory
{
	public static class DeviceConfigurationFactory
	{
		public static DeviceConfiguration CreateInstance(Device device, string configKey, string configValue = null)
		{
			// Matching ignores case and surrounding spaces, so " Network.Bandwidth " selects
			// Bandwidth; a null key throws NullReferenceException at Trim.
			switch (configKey.Trim().ToLower())
			{
				case "raspicam.privacymode":
					return new PrivacyMode(device, configKey);
				case "wificounting.isssidvisible":
					return new SSID(device, configKey);
				case "wificounting.wifimodule":
					return new WifiModuleConfiguration(device, configKey, configValue); 
				case "wificounting.wificounting":
					return new WifiCountingConfiguration(device, configKey, configValue);
				case "raspicam.newofflinesimsetting":
					return new OfflineSimSettingConfiguration(device, configKey);
				case "datacollection.pathmap":
					return new CollectDevicePathmapConfiguration(device, configKey);
				case "remoteaccess.fastreverseproxy":
					return new FastReverseProxyRemoteAccessConfiguration(device, configKey);
				case "remoteaccess.goteleport":
					return new RemoteAccessDeviceConfiguration(device, configKey);
				case "network.bandwidth":
					return new Bandwidth(device, configKey);
				default:
					// Any key not listed above throws here, and the exception carries the key.
					throw new InvalidTypeException("Config key not valid", configKey);
			}
		}
	}
}
