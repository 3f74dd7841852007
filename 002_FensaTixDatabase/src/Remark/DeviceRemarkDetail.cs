/*
 * Carries a remark id plus the company, branch and server values it is currently allocated to; the
 * company and branch ids may be null.
 */
namespace FensaTix.Database.Remark
{
    public class DeviceRemarkDetail
    {
        public string Id { get; set; }
        public string EntityRemarkId { get; set; }
        public long? CurrentAllocatedCompanyId { get; set; }
        public long? CurrentAllocatedBranchId { get; set; }
        public string CurrentAllocatedServerGuid { get; set; }
    }
}
