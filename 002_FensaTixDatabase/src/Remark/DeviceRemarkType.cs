/*
 * A pair of strings: a guid and a workspace id.
 */
namespace FensaTix.Database.Remark
{
    public class DeviceRemarkType
    {
        public string Guid { get; set; }
        public string WorkspaceId { get; set; }
    }
}
