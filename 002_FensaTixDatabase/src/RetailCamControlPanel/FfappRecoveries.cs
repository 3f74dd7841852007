/*
 * Holds network settings for a device serial: static or DHCP addressing, IP, port, subnet,
 * gateway, two DNS servers, proxy details, a key code and a server address.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class FfappRecoveries
    {
        /// <summary>
        /// There is no Id property; Serial is the only field naming the device. Port and ProxyPort
        /// are kept as text, not numbers.
        /// </summary>
        public string Serial { get; set; }
        public bool IsStaticIp { get; set; }
        public bool IsDhcp { get; set; }
        public string Ip { get; set; }
        public string Port { get; set; }
        public string Subnet { get; set; }
        public string Gateway { get; set; }
        public string ProxyAddress { get; set; }
        public string ProxyPort { get; set; }
        public bool IsProxy { get; set; }
        public string ProxyUsername { get; set; }
        public string ProxyPassword { get; set; }
        public string Dns1 { get; set; }
        public string Dns2 { get; set; }
        public string KeyCode { get; set; }
        public string ServerAddress { get; set; }
    }
}
