/*
 * Staff count, held as a double, for a branch at a long Timestamp, with a patch status text.
 */
#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class StaffHours
    {
        public long Id { get; set; }
        public string BranchCode { get; set; }
        public long Timestamp { get; set; }
        public double StaffCount { get; set; }
        public long BranchId { get; set; }
        public string PatchStatus { get; set; }
    }
}
