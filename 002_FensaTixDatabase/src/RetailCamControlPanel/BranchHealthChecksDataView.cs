/*
 * Gives per-branch counts at a value time; BranchId is a string here, not a long as in the other
 * types.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class BranchHealthChecksDataView
    {
        public DateTime? ValueDateTime { get; set; }
        public string BranchId { get; set; }
        public int? Fc012Count { get; set; }
        public int? Fc022Count { get; set; }
    }
}
