/*
 * Row keyed by Guid, which remarkContext maps to device_remark_type.
 */
using System;
namespace FensaTix.Database.Remark
{
    public class DeviceRemarkType
    {
        public string Guid { get; set; }
        public string WorkspaceId { get; set; }
    }
}
