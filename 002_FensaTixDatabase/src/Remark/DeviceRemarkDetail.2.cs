/*
 * Row shape for device_remark_detail in remarkContext, where Id defaults to uuid() in the database
 * and columns keep these property names.
 */
namespace FensaTix.Database.Remark
{
    public class DeviceRemarkDetail
    {
        public string Id { get; set; }
        public long? CurrentAllocatedCompanyId { get; set; }
        public long? CurrentAllocatedBranchId { get; set; }
        public string CurrentAllocatedServerGuid { get; set; }
        public string EntityRemarkId { get; set; }
    }
}
