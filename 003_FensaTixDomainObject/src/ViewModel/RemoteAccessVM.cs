/*
 * Remote access state for one company serial. The enabled flag and start time are nullable, so
 * "not known" is distinct from false or a set time; the username and URL are plain strings.
 */
using System;

namespace FensaTix.DomainObject.ViewModel
{
    public class RemoteAccessVM
    {
        public string CompanySerial { get; set; }
        public bool? IsRemoteAccessEnabled { get; set; }
        public string RemoteAccessUsername { get; set; }
        public DateTime? RemoteAccessConnectionStartTime { get; set; }
        public string RemoteAccessUrl { get; set; }
    }
}
