/*
 * Holds remote access settings for one company serial: an enabled flag, a username, a start time
 * and a URL.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class RemoteAccessDetails
    {
        public long Id { get; set; }
        public string CompanySerial { get; set; }
        public bool IsRemoteAccessEnabled { get; set; }
        public string RemoteAccessUsername { get; set; }
        public DateTime? RemoteAccessConnectionStartDateTime { get; set; }
        public string RemoteAccessUrl { get; set; }
    }
}
