/*
 * History entry for one counter allocation: the counter serials, company and branch, type and
 * source codes, when it occurred and a user id.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class CounterAllocationHistories
    {
        public long Id { get; set; }
        public string ServerGuid { get; set; }
        public long CompanyId { get; set; }
        /// <summary>
        /// Company and branch names and codes are plain copies with no navigation property, so they
        /// keep what was written even if the company or branch is later renamed.
        /// </summary>
        public string CompanyName { get; set; }
        public string CompanyCode { get; set; }
        public long BranchId { get; set; }
        public string BranchName { get; set; }
        public string BranchCode { get; set; }
        public string CounterSerial { get; set; }
        public string CounterCompanySerial { get; set; }
        public int AllocationType { get; set; }
        public DateTime OccuredDateTime { get; set; }
        public long UserId { get; set; }
        public bool IsMeta { get; set; }
        public int AllocationSource { get; set; }
    }
}
