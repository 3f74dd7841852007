/*
 * Keeps a branch's health-check message with a long Timestamp whose unit the type does not fix.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class MmhealthChecks
    {
        public long Id { get; set; }
        public string BranchId { get; set; }
        public string BranchName { get; set; }
        public string CompanyCode { get; set; }
        public string Message { get; set; }
        public long Timestamp { get; set; }
    }
}
