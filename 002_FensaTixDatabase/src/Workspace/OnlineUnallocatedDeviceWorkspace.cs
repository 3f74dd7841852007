/*
 * Attaches a remark and an optional last-update time to a device identified by CompanySerial.
 */
using System;

#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class OnlineUnallocatedDeviceWorkspace
    {
        public string CompanySerial { get; set; }
        public string RemarkContent { get; set; }
        public DateTime? LastUpdatedDateTime { get; set; }
    }
}
