/*
 * Holds one record of network and identity settings: addressing (static flag, IP, subnet, gateway,
 * two DNS entries, MTU), an optional proxy with credentials, and branch, reseller and server
 * identifiers. The class only stores values, and no setter checks or converts anything.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class Itsettings
    {
        public long Id { get; set; }
        public bool IsStaticIp { get; set; }
        public string Ip { get; set; }
        /// <summary>
        /// The setter accepts any int, and nothing here limits the value to the 0–65535 port range.
        /// </summary>
        public int Port { get; set; }
        public string Subnet { get; set; }
        public string Gateway { get; set; }
        public string Dns1 { get; set; }
        public string Dns2 { get; set; }
        public bool IsProxy { get; set; }
        public string ProxyAddress { get; set; }
        public int ProxyPort { get; set; }
        public string ProxyUsername { get; set; }
        public string ProxyPassword { get; set; }
        public string KeyCode { get; set; }
        public string BranchCode { get; set; }
        public string BranchName { get; set; }
        public string ResellerCompanyCode { get; set; }
        public string Server { get; set; }
        public long Mtu { get; set; }
        public string CounterKeyCode { get; set; }
        public int CounterReplace { get; set; }
        public string ServerGuid { get; set; }
    }
}
