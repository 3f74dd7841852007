/*
 * Records one counter allocation event with company and branch names and codes stored beside their
 * ids, so a row reads without lookups.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class AllCounterAllocationHistories
    {
        public long Id { get; set; }
        /// <summary>
        /// Kept separately from Id; this class does not require the two values to match.
        /// </summary>
        public long CounterAllocationHistoryId { get; set; }
        public string ServerGuid { get; set; }
        public long CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string CompanyCode { get; set; }
        public long BranchId { get; set; }
        public string BranchName { get; set; }
        public string BranchCode { get; set; }
        public string CounterSerial { get; set; }
        public string CounterCompanySerial { get; set; }
        public int AllocationType { get; set; }
        public System.DateTime OccuredDateTime { get; set; }
        public long UserId { get; set; }
        public bool IsMeta { get; set; }
        public int AllocationSource { get; set; }
        public bool IsPatch { get; set; }
    }
}
