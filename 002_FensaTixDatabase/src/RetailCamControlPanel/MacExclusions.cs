/*
 * Records a MAC address against a staff id and branch, with how it was added and a soft-delete
 * flag. IsDeleted and the nullable DeletedDate are set separately, and nothing here keeps them in
 * step.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class MacExclusions
    {
        public long Id { get; set; }
        public string StaffId { get; set; }
        public string MacAddress { get; set; }
        public int AddedType { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime? DeletedDate { get; set; }
        public bool IsDeleted { get; set; }
        public long BranchId { get; set; }
        public string ServerGuid { get; set; }
    }
}
