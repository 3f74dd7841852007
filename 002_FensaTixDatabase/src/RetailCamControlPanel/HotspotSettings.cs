/*
 * Hotspot configuration per company. It holds the Wi-Fi SSID and channel, the C-prefixed network,
 * address, port and secret settings, a MAC auth flag with its password, and image and icon
 * strings. An adjusted flag and its time complete the row.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public class HotspotSettings
    {
        /// <summary>
        /// CompanyId is the only id shown and it links to Companies, so each row belongs to one
        /// company.
        /// </summary>
        public long CompanyId { get; set; }
        public string WifiSsid { get; set; }
        public int WifiChannel { get; set; }
        public string Frsecret { get; set; }
        public string Frclient { get; set; }
        public string Cnetwork { get; set; }
        public string CnetMask { get; set; }
        public string Cuamlisten { get; set; }
        /// <summary>
        /// Cuamport, Cuamuiport and Ccoaport are ints, while the listen, DNS and domain settings
        /// are strings.
        /// </summary>
        public int Cuamport { get; set; }
        public int Cuamuiport { get; set; }
        public int Ccoaport { get; set; }
        public string Cdns1 { get; set; }
        public string Cdns2 { get; set; }
        public string Cradius { get; set; }
        public string Cradius2 { get; set; }
        public string Cuamallow { get; set; }
        public string Csecret { get; set; }
        public string Cuamdomains { get; set; }
        public bool Cmacauth { get; set; }
        public string Cmacpassword { get; set; }
        public string CptnC { get; set; }
        public string CpbackgroundImg { get; set; }
        public string Cpicon { get; set; }
        /// <summary>
        /// IsSettingAdjusted and SettingAdjustedDateTime are separate fields, so each must be set
        /// on its own.
        /// </summary>
        public bool IsSettingAdjusted { get; set; }
        public DateTime SettingAdjustedDateTime { get; set; }

        public virtual Companies Company { get; set; }
    }
}
