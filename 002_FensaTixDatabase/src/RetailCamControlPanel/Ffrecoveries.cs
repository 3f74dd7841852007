/*
 * Network configuration for one device Serial: a DHCP flag, a static IP, subnet, gateway and two
 * DNS entries, plus a server address and an active flag.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public class Ffrecoveries
    {
        public string Serial { get; set; }
        public string ServerAddress { get; set; }
        public bool IsDhcp { get; set; }
        public string Ip { get; set; }
        public string Subnet { get; set; }
        public string Gateway { get; set; }
        /// <summary>
        /// DateRetrieved is nullable, so null stands for no recorded retrieval time.
        /// </summary>
        public DateTime? DateRetrieved { get; set; }
        public string Dns1 { get; set; }
        public string Dns2 { get; set; }
        public bool IsActive { get; set; }
    }
}
